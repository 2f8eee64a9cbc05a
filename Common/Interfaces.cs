using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Common
{
    /// <summary>
    /// A workspace panel (control or data panel) hosted by the main window.
    /// </summary>
    public interface IChildPanel : IEventHandler
    {
        Form GetForm();
        string GetPanelType();
        string GetPanelRemark();
        void SetPanelRemark(string remark);
        int GetPanelGroup();
        void SetPanelGroup(int nIndex);
        XmlNode GetPanelXml(XmlDocument xmlDoc);
        void SetPanelXml(XmlNode node);
    }

    public interface IChildForm
    {
        IChildPanel GetPanel();
    }

    /// <summary>
    /// What a gauge needs from the panel it sits on.
    /// </summary>
    public interface ICtrlNeed
    {
        Form GetForm();
        bool IsAvaliableCaption(object gaugeSorc, string gaugeCaption);
        void ChildCtrl_MouseDown(object obj, MouseEventArgs e);
        void SelectGaugeCtrl(object obj, bool bCtrlDown, bool bAlwaysSel);
        void ChildCtrl_MouseUp(object obj, MouseEventArgs e);
        void ChildCtrl_Offset(int nxOffset, int nyOffset, Point ptCurrent);
        void ChildCtrl_DblClick(object obj, EventArgs e);
        void ChildCtrl_KeyDown(object obj, KeyEventArgs e);
    }

    /// <summary>
    /// A control panel as the main window's control toolbar sees it.
    /// </summary>
    public interface ITBCtrlPanel
    {
        bool IsSelectedCtrl();
        bool CanUndo();
        bool CanRedo();
        bool CanPaste();
        int GetLayoutType();
        int GetGirdWide();
    }

    /// <summary>
    /// A data (chart) panel as the main window's chart toolbar sees it.
    /// </summary>
    public interface ITBDataPanel
    {
        void OnWatchMode();
        void OnAnalyseMode();
        void OnZoom(bool isHorz, bool isZoomIn);
        void OnZoomFullScreen(bool isHorz);
        void OnSetTipType(TipType type);
        void OnSetLineType(LineType type);
        void OnShowInteToolBar(bool isShow);
        void OnExportBmp();
        void OnClearData();
        TButtonState BtnStateWatchMode();
        TButtonState BtnStateAnalyseMode();
        TButtonState BtnStateZoom(bool isHorz, bool isZoomIn);
        TButtonState BtnStateZoomFullScreen(bool isHorz);
        TButtonState BtnStateExportBmp();
        TButtonState BtnStateClearData();
        bool IfShowInteToolBar();
        TipType GetTipType();
        LineType GetLineType();
        void ModifyChartView();
    }

    public interface IDataChart
    {
        void AddData(ref DbcVariant dbc);
    }

    /// <summary>
    /// The main window as the MDI controller sees it.
    /// </summary>
    public interface IMdiParent
    {
        Form GetForm();
        DevExpress.XtraBars.Docking2010.DocumentManager GetDocManager();
        void ClearForm();
    }
}
