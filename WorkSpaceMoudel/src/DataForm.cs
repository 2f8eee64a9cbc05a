/*
 * Hosts a chart inside a borderless child form, adds a toolbar over it and passes traffic both
 * ways between the chart and the owning panel's event publisher. The chart is created on Load from
 * the form's window handle and given five callbacks. Through them it asks for elements to add,
 * reports deletions, time syncs and focus, and opens the tip dialog; each of these becomes a
 * published event. Toolbar clicks and combo changes turn into TBCommandType commands sent to the
 * chart. A 200 ms timer reads each command's TButtonState back from the chart and restyles the
 * buttons and combos to match. Closing the form publishes one last delete event and then releases
 * the chart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ControlMoudle;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Xml;
using System.IO;
using DevExpress.XtraBars;

namespace WorkSpaceMoudel
{
    /// <summary>
    /// Child form that links one DataPanel to one DataChartPanel; it also serves as that panel's
    /// toolbar data source through ITBDataPanel.
    /// </summary>
    internal class DataForm : XtraForm, ITBDataPanel, IChildForm
    {
        #region Field

        /// <summary>
        /// Owning panel, passed in by the constructor; its EventPublisher carries every outgoing
        /// event.
        /// </summary>
        private DataPanel _dataPanel;
        /// <summary>
        /// Chart created in the constructor but only given a window in DataForm_Load; released in
        /// DataForm_FormClosed.
        /// </summary>
        private DataChartPanel _dataChart;
        /// <summary>
        /// The five callback delegates are built once in the constructor and kept in fields, so the
        /// instances given to the chart stay reachable for as long as the form exists.
        /// </summary>
        private AddElementCallBack _AddCallBack;
        private DeleteElementCallBack _DelCallBack;
        private SyncTimeCallBack _SyncTimeCallBack;
        private FocusCallBack _FocusCallBack;
        private PopTipMagFormCallBack _PopTipForm;        
               
        #endregion Field

        #region Designer Field

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar toolBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem iWatchMode;
        private DevExpress.XtraBars.BarButtonItem iAnalyseMode;
        private DevExpress.XtraBars.BarButtonItem iZoomInX;
        private DevExpress.XtraBars.BarButtonItem iZoomOutX;
        private DevExpress.XtraBars.BarButtonItem iAutoX;
        private DevExpress.XtraBars.BarButtonItem iZoomInY;
        private DevExpress.XtraBars.BarButtonItem iZoomOutY;
        private DevExpress.XtraBars.BarButtonItem iAutoY;
        private DevExpress.XtraBars.BarEditItem cbxTipType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarEditItem cbxLineType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraBars.BarButtonItem iExprotBMP;
        private DevExpress.XtraBars.BarButtonItem iClearData;
        private System.Windows.Forms.Timer timerUpdateTB;

        #endregion Designer Field
        
        #region Propeties

        /// <summary>
        /// Shortcut to the panel's publisher; some methods below reach _dataPanel.EventPublisher
        /// directly, which returns the same value.
        /// </summary>
        private IEventPublisher EventPublisher
        {
            get { return _dataPanel.EventPublisher; }
        }       

        #endregion Propeties
                
        #region Constructors

        /// <summary>
        ///构造函数
        /// </summary>
        public DataForm(DataPanel panel)
        {
            // InitializeComponent runs before _dataChart is assigned, so layout handlers can fire
            // while it is still null.
            InitializeComponent();
            _dataPanel = panel;
            _dataChart = new DataChartPanel();
            _AddCallBack = new AddElementCallBack(OnAddElement);
            _DelCallBack = new DeleteElementCallBack(OnDeleteElement);
            _SyncTimeCallBack = new SyncTimeCallBack(OnSyncTime);
            _FocusCallBack = new FocusCallBack(OnFocusFun);
            _PopTipForm = new PopTipMagFormCallBack(OnPopTipMagForm);
        }

        #endregion Constructors

        #region GUI Event

        private void DataForm_Load(object sender, EventArgs e)
        {
            // Creating the chart needs this.Handle, which is why it happens here and not in the
            // constructor.
            _dataChart.Create(this.Handle);
            _dataChart.MoveWindow(this.ClientRectangle.Left, this.ClientRectangle.Top, this.Width, this.Height);
            _dataChart.SetAddElemCallBack(_AddCallBack);
            _dataChart.SetDeleteElemCallBack(_DelCallBack);
            _dataChart.SetSyncTimeCallBack(_SyncTimeCallBack);
            _dataChart.SetFocusCallBack(_FocusCallBack);
            _dataChart.SetPopTipMagFormCallBack(_PopTipForm);
            // Setting EditValue raises EditValueChanged, so these two lines already send the
            // matching line and tip commands to the chart.
            cbxLineType.EditValue = "实线";
            cbxTipType.EditValue = "不显示标签";
            // One manual tick syncs the buttons with the chart's state while the toolbar is still
            // visible; after the next line hides it, ticks return early until
            // OnShowInteToolBar(true).
            timerUpdateTB_Tick(null, null); 
            timerUpdateTB.Start();
            // Hiding the toolbar raises VisibleChanged, which re-lays out the chart without the
            // toolbar strip.
            toolBar.Visible = false;
            // MdiParent must already be set when the form loads; a null parent throws here.
            _dataChart.SetParentMain(MdiParent.Handle);
            ModifyChartView();
        }

        /// <summary>
        /// Returns the panel given to the constructor.
        /// </summary>
        public IChildPanel GetPanel()
        {
            return _dataPanel;
        }

        #endregion GUI Event

        #region Interactive Interface

        /// <summary>
        /// Called by the chart when it wants an element. The event is published with a null name,
        /// and a subscriber is expected to fill elem through the ref argument. If nothing is
        /// supplied, nothing is added.
        /// </summary>
        public void OnAddElement()
        {
            object elem = null;
            EventPublisher.Publish(_dataPanel, PublicEventType.Single_Chart_Add_Element, null, ref elem);
            if (elem != null)
            {
                DbcVariant dbc = (DbcVariant)elem;
                AddElement(ref dbc);
            }
        }

        /// <summary>
        /// Called by the chart with an element id. An id whose name lookup returns null is ignored.
        /// Otherwise subscribers hear the name before the chart removes the element, and a
        /// content-change event follows the removal.
        /// </summary>
        public void OnDeleteElement(uint id)
        {
            string DeleteElementName = _dataChart.GetDataName(id);
            if (DeleteElementName != null)
            {
                EventPublisher.Publish(_dataPanel, PublicEventType.Single_Chart_Delete_Element, DeleteElementName);//向事件通知程序发送删除消息
                _dataChart.DeleteElement(id);
                _dataPanel.EventPublisher.Publish(_dataPanel, PublicEventType.Single_Chart_Content_Change);
            }
        }

        /// <summary>
        /// Forwards the chart's time position to subscribers unchanged.
        /// </summary>
        public void OnSyncTime(double dTime)
        {
            _dataPanel.EventPublisher.Publish(_dataPanel, PublicEventType.Single_Chart_Sync_Time, dTime);
        }

        /// <summary>
        /// Publishes the form itself as the payload, so subscribers learn which chart window took
        /// focus.
        /// </summary>
        public void OnFocusFun()
        {
            _dataPanel.EventPublisher.Publish(_dataPanel, PublicEventType.Single_Chart_Get_Focus, this);
        }

        /// <summary>
        /// Shows the tip dialog modally over the parent. uSelID is only overwritten when the dialog
        /// returns OK, but the dialog's XML is returned either way, so the chart gets any edits
        /// even after Cancel.
        /// </summary>
        public string OnPopTipMagForm(string tipsXml, ref uint uSelID)
        {
            TipMagForm tipForm = new TipMagForm(tipsXml);
            tipForm.StartPosition = FormStartPosition.CenterParent;
            if (tipForm.ShowDialog() == DialogResult.OK)
            {
                uSelID = tipForm.SelMarkID;
            }
            return tipForm.GetXml();
        }

        #endregion Interactive Interface

        #region DATA CONTROL

        /// <summary>
        /// Returns the chart's new id, or 0 when nothing was added. A name already in the chart is
        /// skipped, so adding "A" twice yields 0 the second time and publishes no content-change
        /// event.
        /// </summary>
        public uint AddElement(ref DbcVariant dbc)
        {
            uint id = 0;
            string name = ConvertTool.CharToString(dbc.strName);
            if (!_dataChart.IsSingleExist(name))
            {
                id = _dataChart.AddElement(ref dbc);
            }
            if (id != 0)
            {
                //view在增加元素，消息报给viewManager,消息类型为Single_Chart_Content_Change
                _dataPanel.EventPublisher.Publish(_dataPanel, PublicEventType.Single_Chart_Content_Change);
            }
            return id;
        }

        /// <summary>
        ///添加数据
        /// </summary>
        public void AddData(ref DbcVariant dbc)
        {
            // Passes data straight to the chart; unlike AddElement it publishes no event.
            _dataChart.AddData(ref dbc);//这里就是向视图发送数据 
        }

        /// <summary>
        /// 获取关联的名称列表
        /// </summary>
        public XmlNode GetSingleListXml(XmlDocument xmlDoc)
        {
            // The element is created by xmlDoc but not appended to it; the caller must attach the
            // returned node.
            XmlElement elem = xmlDoc.CreateElement("SingleList");

            if (elem != null)
            {
                XmlElement elemName;
                // Each chart name becomes <Single Name="..."/> in chart order; an empty chart
                // gives an empty SingleList.
                foreach (string str in _dataChart.SingleNameList)
                {
                    elemName = xmlDoc.CreateElement("Single");
                    if (elemName != null)
                    {
                        elemName.SetAttribute("Name", str);
                    }
                    elem.AppendChild(elemName);
                }
            }

            return elem;
        }

        /// <summary>
        /// Rebuilds elements from saved names by asking subscribers for each name's DbcVariant.
        /// </summary>
        public void CreateSingleList(List<string> nameList)
        {
            object elem = null;
            foreach (string name in nameList)
            {
                // Reset on every pass so a value from the previous name is not added again when no
                // subscriber answers for this one.
                elem = null;
                _dataPanel.EventPublisher.Publish(_dataPanel, PublicEventType.Single_Chart_Add_Element, name, ref elem);
                if (elem != null)
                {
                    DbcVariant dbc = (DbcVariant)elem;
                    AddElement(ref dbc);
                }
            }
        }

        #endregion DATA CONTROL

        #region ControlBar Operation

        public void OnWatchMode()
        {
            _dataChart.OnCommand(TBCommandType.SH_TB_Watch_Mode);
        }

        public void OnAnalyseMode()
        {
            _dataChart.OnCommand(TBCommandType.SH_TB_Analyse_Mode);
        }

        public void OnZoom(bool isHorz, bool isZoomIn)
        {
            // The four branches cover every pair of flags, so SH_TB_Null is never sent from here;
            // e.g. isHorz=false, isZoomIn=true gives SH_TB_Vert_ZoomIn.
            TBCommandType cmd = TBCommandType.SH_TB_Null;

            if (isHorz && isZoomIn)
                cmd = TBCommandType.SH_TB_Horz_ZoomIn;
            else if (isHorz && !isZoomIn)
                cmd = TBCommandType.SH_TB_Horz_ZoomOut;
            else if (!isHorz && isZoomIn)
                cmd = TBCommandType.SH_TB_Vert_ZoomIn;
            else if (!isHorz && !isZoomIn)
                cmd = TBCommandType.SH_TB_Vert_ZoomOut;

            _dataChart.OnCommand(cmd);
        }

        public void OnZoomFullScreen(bool isHorz)
        {
            if (isHorz)
            {
                _dataChart.OnCommand(TBCommandType.SH_TB_Horz_ZoomFullScreen);
            }
            else
            {
                _dataChart.OnCommand(TBCommandType.SH_TB_Vert_ZoomFullScreen);
            }
        }

        /// <summary>
        /// The same tip command is sent to switch a tip off when it is Pressed and on when it is
        /// NotPressed, so each one works as a toggle. Choosing TIP_NOTIP turns off whichever tip is
        /// pressed, data point first. Asking for a tip that is already pressed leaves cmd at
        /// SH_TB_Null, which is still sent.
        /// </summary>
        public void OnSetTipType(TipType type)
        {
            TBCommandType cmd = TBCommandType.SH_TB_Null;
            TButtonState datapointTipState = _dataChart.IsCommandAvaliable(TBCommandType.SH_TB_DataPoint_Tip);
            TButtonState referenceTipState = _dataChart.IsCommandAvaliable(TBCommandType.SH_TB_Reference_Tip);

            if (type == TipType.TIP_NOTIP && datapointTipState == TButtonState.Pressed)
            {
                cmd = TBCommandType.SH_TB_DataPoint_Tip;
            }
            else if (type == TipType.TIP_NOTIP && referenceTipState == TButtonState.Pressed)
            {
                cmd = TBCommandType.SH_TB_Reference_Tip;
            }
            else if (type == TipType.TIP_DATAPOINT && datapointTipState == TButtonState.NotPressed)
            {
                cmd = TBCommandType.SH_TB_DataPoint_Tip;
            }
            else if (type == TipType.TIP_REFERENCELINE && referenceTipState == TButtonState.NotPressed)
            {
                cmd = TBCommandType.SH_TB_Reference_Tip;
            }
            _dataChart.OnCommand(cmd);
        }

        /// <summary>
        /// A line command is only chosen when its button is NotPressed, so choosing the current
        /// style sends SH_TB_Null.
        /// </summary>
        public void OnSetLineType(LineType type)
        {
            TBCommandType cmd = TBCommandType.SH_TB_Null;
            if (type == LineType.POINTONLY &&
                _dataChart.IsCommandAvaliable(TBCommandType.SH_TB_Single_Line) == TButtonState.NotPressed)
            {
                cmd = TBCommandType.SH_TB_Single_Line;
            }
            else if (type == LineType.LINEONLY &&
                    _dataChart.IsCommandAvaliable(TBCommandType.SH_TB_Line_Link) == TButtonState.NotPressed)
            {
                cmd = TBCommandType.SH_TB_Line_Link;
            }
            else if (type == LineType.COMMON &&
                    _dataChart.IsCommandAvaliable(TBCommandType.SH_TB_PointLine_Link) == TButtonState.NotPressed)
            {
                cmd = TBCommandType.SH_TB_PointLine_Link;
            }

            _dataChart.OnCommand(cmd);
        }

        /// <summary>
        /// Changing Visible raises toolBar_VisibleChanged, which resizes the chart.
        /// </summary>
        public void OnShowInteToolBar(bool isShow)
        {
            toolBar.Visible = isShow;
        }

        public void OnExportBmp()
        {
            _dataChart.OnCommand(TBCommandType.SH_TB_Export_Graphics);
        }

        public void OnClearData()
        {
            _dataChart.OnCommand(TBCommandType.SH_TB_Clear_Data);
        }

        public TButtonState BtnStateWatchMode()
        {
            return _dataChart.IsCommandAvaliable(TBCommandType.SH_TB_Watch_Mode);
        }

        public TButtonState BtnStateAnalyseMode()
        {
            return _dataChart.IsCommandAvaliable(TBCommandType.SH_TB_Analyse_Mode);
        }

        public TButtonState BtnStateZoom(bool isHorz, bool isZoomIn)
        {
            TBCommandType cmd = TBCommandType.SH_TB_Null;

            if (isHorz && isZoomIn)
                cmd = TBCommandType.SH_TB_Horz_ZoomIn;
            else if (isHorz && !isZoomIn)
                cmd = TBCommandType.SH_TB_Horz_ZoomOut;
            else if (!isHorz && isZoomIn)
                cmd = TBCommandType.SH_TB_Vert_ZoomIn;
            else if (!isHorz && !isZoomIn)
                cmd = TBCommandType.SH_TB_Vert_ZoomOut;

            return _dataChart.IsCommandAvaliable(cmd);
        }

        public TButtonState BtnStateZoomFullScreen(bool isHorz)
        {
            TButtonState state;
            if (isHorz)
            {
                state = _dataChart.IsCommandAvaliable(TBCommandType.SH_TB_Horz_ZoomFullScreen);
            }
            else
            {
                state = _dataChart.IsCommandAvaliable(TBCommandType.SH_TB_Vert_ZoomFullScreen);
            }
            return state;
        }

        public bool IfShowInteToolBar()
        {
            return toolBar.Visible;
        }

        /// <summary>
        /// The data-point tip wins if both report Pressed; with neither pressed the result is
        /// TIP_NOTIP.
        /// </summary>
        public TipType GetTipType()
        {
            TipType type = TipType.TIP_NOTIP;
            TButtonState datapointTipState = _dataChart.IsCommandAvaliable(TBCommandType.SH_TB_DataPoint_Tip);
            TButtonState referenceTipState = _dataChart.IsCommandAvaliable(TBCommandType.SH_TB_Reference_Tip);
            if (datapointTipState == TButtonState.Pressed)
            {
                type = TipType.TIP_DATAPOINT;
            }
            else if (referenceTipState == TButtonState.Pressed)
            {
                type = TipType.TIP_REFERENCELINE;
            }

            return type;
        }

        /// <summary>
        /// Falls back to LINEONLY when none of the three line commands reports Pressed.
        /// </summary>
        public LineType GetLineType()
        {
            LineType type = LineType.LINEONLY;
            if (_dataChart.IsCommandAvaliable(TBCommandType.SH_TB_Single_Line) == TButtonState.Pressed)
            {
                type = LineType.POINTONLY;
            }
            else if (_dataChart.IsCommandAvaliable(TBCommandType.SH_TB_Line_Link) == TButtonState.Pressed)
            {
                type = LineType.LINEONLY;
            }
            else if (_dataChart.IsCommandAvaliable(TBCommandType.SH_TB_PointLine_Link) == TButtonState.Pressed)
            {
                type = LineType.COMMON;
            }

            return type;
        }

        public TButtonState BtnStateExportBmp()
        {
            return _dataChart.IsCommandAvaliable(TBCommandType.SH_TB_Export_Graphics);
        }

        public TButtonState BtnStateClearData()
        {
            return _dataChart.IsCommandAvaliable(TBCommandType.SH_TB_Clear_Data);
        }

        #endregion ControlBar Operation

        #region DataForm ControlBar

        private void iWatchMode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnWatchMode();
        }

        private void iAnalyseMode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnAnalyseMode();
        }

        private void iZoomInX_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnZoom(true, true);
        }

        private void iZoomOutX_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnZoom(true, false);
        }

        private void iAutoX_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnZoomFullScreen(true);
        }

        private void iZoomInY_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnZoom(false, true);
        }

        private void iZoomOutY_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnZoom(false, false);
        }

        private void iAutoY_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnZoomFullScreen(false);
        }

        private void iExprotBMP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnExportBmp();
        }

        private void iClearData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnClearData();
        }

        /// <summary>
        /// Converts the combo's display text to an enum; Load sets the text before any user change
        /// reaches here.
        /// </summary>
        private void cbxTipType_EditValueChanged(object sender, EventArgs e)
        {
            TipType type = ConvertTool.StrToTipType(cbxTipType.EditValue.ToString());
            OnSetTipType(type);
        }

        private void cbxLineType_EditValueChanged(object sender, EventArgs e)
        {
            LineType type = ConvertTool.StrToLineType(cbxLineType.EditValue.ToString());
            OnSetLineType(type);
        }

        /// <summary>
        /// Polls the chart every 200 ms (the interval set in InitializeComponent) and skips all
        /// work while the toolbar is hidden.
        /// </summary>
        private void timerUpdateTB_Tick(object sender, EventArgs e)
        {
            if (!toolBar.Visible)
                return;
            ToolBarUitily.SetButtonStyle(iWatchMode, BtnStateWatchMode());
            ToolBarUitily.SetButtonStyle(iAnalyseMode, BtnStateAnalyseMode());
            ToolBarUitily.SetButtonStyle(iZoomInX, BtnStateZoom(true, true));
            ToolBarUitily.SetButtonStyle(iZoomOutX, BtnStateZoom(true, false));
            ToolBarUitily.SetButtonStyle(iZoomInY, BtnStateZoom(false, true));
            ToolBarUitily.SetButtonStyle(iZoomOutY, BtnStateZoom(false, false));
            ToolBarUitily.SetButtonStyle(iAutoX, BtnStateZoomFullScreen(true));
            ToolBarUitily.SetButtonStyle(iAutoY, BtnStateZoomFullScreen(false));
            ToolBarUitily.SetButtonStyle(iExprotBMP, BtnStateExportBmp());
            ToolBarUitily.SetButtonStyle(iClearData, BtnStateClearData());
            SetTipTypeEdit();
            SetLineTypeEdit();
        }

        /// <summary>
        /// The tip combo is enabled only while analyse mode is Pressed.
        /// </summary>
        private void SetTipTypeEdit()
        {
            TButtonState analyseMode = BtnStateAnalyseMode();
            if (analyseMode != TButtonState.Pressed)
            {
                cbxTipType.Enabled = false;
            }
            else
            {
                cbxTipType.Enabled = true;
                TipType type = GetTipType();
                string state_str = ConvertTool.EnumToString(type);
                // Writing only when the text differs keeps each tick from raising EditValueChanged
                // and sending another command to the chart.
                if (cbxTipType.EditValue.ToString() != state_str)
                {
                    cbxTipType.EditValue = state_str;
                }
            }
        }

        /// <summary>
        /// The line combo stays enabled unless the watch-mode command reports Disable; like the tip
        /// combo it is only written when its text changes.
        /// </summary>
        private void SetLineTypeEdit()
        {
            TButtonState watchMode = BtnStateWatchMode();
            if (watchMode == TButtonState.Disable)
            {
                cbxLineType.Enabled = false;
            }
            else
            {
                cbxLineType.Enabled = true;
                LineType type = GetLineType();
                string state_str = ConvertTool.EnumToString(type);
                if (cbxLineType.EditValue.ToString() != state_str)
                {
                    cbxLineType.EditValue = state_str;
                }
            }
        }

        #endregion DataForm ControlBar

        #region OperateControl

        /// <summary>
        /// Points the chart at this form's handle as its parent window; Load calls it last.
        /// </summary>
        public void ModifyChartView()
        {
            _dataChart.SetParentWnd(this.Handle);
        }

        #endregion OperateControl

        #region AboutForm

        private void DataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A null name goes out as the deletion payload before the chart is released, so
            // subscribers hear of it while the chart still exists.
            EventPublisher.Publish(_dataPanel, PublicEventType.Single_Chart_Delete_Element, null);//向事件通知程序发送删除消息
            _dataChart.Release();
        }

        #endregion AboutForm

        #region Chart控件调整
        private void DataForm_Resize(object sender, EventArgs e)
        {
            RelayoutDataChart();
        }

        /// <summary>
        /// Places the chart below the toolbar strip. With a 586x446 client area and a 31-pixel
        /// toolbar, the chart moves to top 31 with height 415. The null check covers calls made
        /// before the constructor assigns _dataChart.
        /// </summary>
        private void RelayoutDataChart()
        {
            Size tbSize = toolBar.Size;
            Rectangle rect = base.ClientRectangle;
            rect.Offset(0,tbSize.Height);
            if (_dataChart != null)
            {
                _dataChart.MoveWindow(rect.Left, rect.Top, rect.Width, rect.Height - tbSize.Height);
            }
        }

        private void toolBar_VisibleChanged(object sender, EventArgs e)
        {
            RelayoutDataChart();
        }
        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container, which owns the bar manager and the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar with ten buttons and two combos, item ids 0 through 11 (hence
        /// MaxItemId 12). The combo editors allow only list selection. The timer is set to 200 ms,
        /// and Load, FormClosed and Resize are wired to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.toolBar = new DevExpress.XtraBars.Bar();
            this.iWatchMode = new DevExpress.XtraBars.BarButtonItem();
            this.iAnalyseMode = new DevExpress.XtraBars.BarButtonItem();
            this.iZoomInX = new DevExpress.XtraBars.BarButtonItem();
            this.iZoomOutX = new DevExpress.XtraBars.BarButtonItem();
            this.iAutoX = new DevExpress.XtraBars.BarButtonItem();
            this.iZoomInY = new DevExpress.XtraBars.BarButtonItem();
            this.iZoomOutY = new DevExpress.XtraBars.BarButtonItem();
            this.iAutoY = new DevExpress.XtraBars.BarButtonItem();
            this.cbxTipType = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.cbxLineType = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.iExprotBMP = new DevExpress.XtraBars.BarButtonItem();
            this.iClearData = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.timerUpdateTB = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolBar});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.iWatchMode,
            this.iAnalyseMode,
            this.iZoomInX,
            this.iZoomOutX,
            this.iAutoX,
            this.iZoomInY,
            this.iZoomOutY,
            this.iAutoY,
            this.cbxTipType,
            this.cbxLineType,
            this.iExprotBMP,
            this.iClearData});
            this.barManager1.MaxItemId = 12;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemComboBox2});
            // 
            // toolBar
            // 
            this.toolBar.BarName = "Tools";
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 0;
            this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iWatchMode),
            new DevExpress.XtraBars.LinkPersistInfo(this.iAnalyseMode),
            new DevExpress.XtraBars.LinkPersistInfo(this.iZoomInX, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iZoomOutX),
            new DevExpress.XtraBars.LinkPersistInfo(this.iAutoX),
            new DevExpress.XtraBars.LinkPersistInfo(this.iZoomInY, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iZoomOutY),
            new DevExpress.XtraBars.LinkPersistInfo(this.iAutoY),
            new DevExpress.XtraBars.LinkPersistInfo(this.cbxTipType, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.cbxLineType),
            new DevExpress.XtraBars.LinkPersistInfo(this.iExprotBMP, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iClearData)});
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.DrawDragBorder = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            this.toolBar.Text = "Tools";
            this.toolBar.VisibleChanged += new System.EventHandler(this.toolBar_VisibleChanged);
            // 
            // iWatchMode
            // 
            this.iWatchMode.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.iWatchMode.Caption = "查看模式";
            this.iWatchMode.Glyph = Resource1._1;
            this.iWatchMode.Id = 0;
            this.iWatchMode.Name = "iWatchMode";
            this.iWatchMode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iWatchMode_ItemClick);
            // 
            // iAnalyseMode
            // 
            this.iAnalyseMode.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.iAnalyseMode.Caption = "分析模式";
            this.iAnalyseMode.Glyph = Resource1._2;
            this.iAnalyseMode.Id = 1;
            this.iAnalyseMode.Name = "iAnalyseMode";
            this.iAnalyseMode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAnalyseMode_ItemClick);
            // 
            // iZoomInX
            // 
            this.iZoomInX.Caption = "水平放大";
            this.iZoomInX.Glyph = Resource1._3;
            this.iZoomInX.Id = 2;
            this.iZoomInX.Name = "iZoomInX";
            this.iZoomInX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iZoomInX_ItemClick);
            // 
            // iZoomOutX
            // 
            this.iZoomOutX.Caption = "水平缩小";
            this.iZoomOutX.Glyph = Resource1._4;
            this.iZoomOutX.Id = 3;
            this.iZoomOutX.Name = "iZoomOutX";
            this.iZoomOutX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iZoomOutX_ItemClick);
            // 
            // iAutoX
            // 
            this.iAutoX.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.iAutoX.Caption = "水平全屏";
            this.iAutoX.Glyph = Resource1._7;
            this.iAutoX.Id = 4;
            this.iAutoX.Name = "iAutoX";
            this.iAutoX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAutoX_ItemClick);
            // 
            // iZoomInY
            // 
            this.iZoomInY.Caption = "垂直放大";
            this.iZoomInY.Glyph = Resource1._5;
            this.iZoomInY.Id = 5;
            this.iZoomInY.Name = "iZoomInY";
            this.iZoomInY.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iZoomInY_ItemClick);
            // 
            // iZoomOutY
            // 
            this.iZoomOutY.Caption = "垂直缩小";
            this.iZoomOutY.Glyph = Resource1._6;
            this.iZoomOutY.Id = 6;
            this.iZoomOutY.Name = "iZoomOutY";
            this.iZoomOutY.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iZoomOutY_ItemClick);
            // 
            // iAutoY
            // 
            this.iAutoY.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.iAutoY.Caption = "垂直全屏";
            this.iAutoY.Glyph = Resource1._8;
            this.iAutoY.Id = 7;
            this.iAutoY.Name = "iAutoY";
            this.iAutoY.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAutoY_ItemClick);
            // 
            // cbxTipType
            // 
            this.cbxTipType.Caption = "标签类型";
            this.cbxTipType.Edit = this.repositoryItemComboBox1;
            this.cbxTipType.Id = 8;
            this.cbxTipType.Name = "cbxTipType";
            this.cbxTipType.Width = 85;
            this.cbxTipType.EditValueChanged += new System.EventHandler(this.cbxTipType_EditValueChanged);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "不显示标签",
            "数据点标签",
            "参考线标签"});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cbxLineType
            // 
            this.cbxLineType.Caption = "曲线类型";
            this.cbxLineType.Edit = this.repositoryItemComboBox2;
            this.cbxLineType.Id = 9;
            this.cbxLineType.Name = "cbxLineType";
            this.cbxLineType.Width = 75;
            this.cbxLineType.EditValueChanged += new System.EventHandler(this.cbxLineType_EditValueChanged);
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Items.AddRange(new object[] {
            "独立点",
            "实线",
            "点+线"});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            this.repositoryItemComboBox2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // iExprotBMP
            // 
            this.iExprotBMP.Caption = "导出图片";
            this.iExprotBMP.Glyph = Resource1._14;
            this.iExprotBMP.Id = 10;
            this.iExprotBMP.Name = "iExprotBMP";
            this.iExprotBMP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExprotBMP_ItemClick);
            // 
            // iClearData
            // 
            this.iClearData.Caption = "清空数据";
            this.iClearData.Glyph = Resource1._15;
            this.iClearData.Id = 11;
            this.iClearData.Name = "iClearData";
            this.iClearData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iClearData_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(586, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 446);
            this.barDockControlBottom.Size = new System.Drawing.Size(586, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 415);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(586, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 415);
            // 
            // timerUpdateTB
            // 
            this.timerUpdateTB.Interval = 200;
            this.timerUpdateTB.Tick += new System.EventHandler(this.timerUpdateTB_Tick);
            // 
            // DataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 446);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DataForm";
            this.Text = "DataForm";
            this.Load += new System.EventHandler(this.DataForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DataForm_FormClosed);
            this.Resize += new System.EventHandler(this.DataForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Designer

    }
}
