/*
 * Checks each job of the main window end to end. xUnit builds a new instance for each test, so
 * every test starts with a freshly shown Form1, one control panel and one data panel, and disposes
 * them afterwards. Tests press ribbon items, drag toolbox entries and answer dialogs through the
 * fixture helpers. They then assert on the panels' private state, the tab view, the docks, the
 * title, saved files and the registry. Dialog handlers are always armed before the click that
 * opens the dialog.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using CANCustomAnalyse;
using Common;
using ControlMoudle;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    // Each job of 001's main window, through Form1 as Program creates it.
    public class MainFormTests : MainFormFixture
    {
        /// <summary>
        /// A unique .cfgx path in the shared scratch folder, so files written by different tests
        /// never collide.
        /// </summary>
        private string NewPath() { return Path.Combine(Scratch, Guid.NewGuid().ToString("N") + ".cfgx"); }

        [Fact]
        public void StartShowsDocksAndOneControlAndOneDataPanelAsTabs()
        {
            Assert.Equal(new[] { "控件面板1", "数据面板1" }, Docs.Select(d => d.Text));
            Assert.IsAssignableFrom<ITBCtrlPanel>(Docs[0]);
            Assert.IsAssignableFrom<ITBDataPanel>(Docs[1]);
            // Two groups: the control panel and the data panel start in separate tab groups.
            Assert.Equal(2, View.DocumentGroups.Count);
            Assert.True(Docs.All(d => d.MdiParent == Main && d.Visible));
            foreach (var dock in new[] { "dockToolBox", "dockNodeTree", "panelProperty", "panelDataSource" })
                Assert.NotEqual(DockVisibility.Hidden, F<DockPanel>(dock).Visibility);
            Assert.Equal("CANCustomAnalyse - 未命名文档", Title);
        }

        [Fact]
        public void NewPanelsBecomeTabsAndMarkTheTitle()
        {
            Click("menuNewCtrlPanel");
            Click("menuNewDataPanel");
            // Numbering continues per kind, so the second control panel is "控件面板2" even though a
            // data panel was created in between.
            Assert.Equal(new[] { "控件面板1", "数据面板1", "控件面板2", "数据面板2" }, Docs.Select(d => d.Text));
            // A trailing asterisk in the title marks unsaved changes.
            Assert.EndsWith("*", Title);
        }

        [Fact]
        public void ToolBoxDropsEachGaugeKindAndDoubleClickAdds()
        {
            var panel = Doc("控件面板1");
            Activate(panel);
            string[] items = { "fullGaugeItem", "threeFourItem", "harfGaugeItem", "quarterLeftItem", "quarterRightItem", "wideItem", "horzLineItem", "vertLineItem", "digtalItem", "stringLabelItem" };
            // Drops one gauge of each of the ten kinds in order. The expected GaugeType array
            // below relies on CtrlList keeping that order.
            foreach (var item in items) ToolBox(item, panel);
            // drop=false takes the double-click path, which adds the gauge without a drop
            // position.
            ToolBox("fullGaugeItem", panel, false);
            var types = Gauges(panel).Cast<GaugeBase>().Select(g => g.GaugesType).ToArray();
            Assert.Equal(new[] { GaugeType.GT_FULLGAUGE, GaugeType.GT_THREEOFFOURGAUGE, GaugeType.GT_HARFGAUGE, GaugeType.GT_LEFT_ONEOFFOURGAUGE,
                GaugeType.GT_RIGHT_ONEOFFOURGAUGE, GaugeType.GT_WIDEGAUGE, GaugeType.GT_HORZLINE, GaugeType.GT_VERTLINE, GaugeType.GT_DIGITAL,
                GaugeType.GT_STRINGLABLE, GaugeType.GT_FULLGAUGE }, types);
            // Captions are unique, and the double-clicked gauge takes the free cell after all others.
            var gauges = Gauges(panel).Cast<GaugeBase>().ToList();
            Assert.Equal(11, gauges.Select(g => g.GaugeCaption).Distinct().Count());
            // Ordering by Top, then Left, puts the double-clicked gauge (index 10) last, which is
            // what the comment above requires.
            Assert.Same(gauges[10], gauges.OrderBy(g => g.CtrlGauge.Top).ThenBy(g => g.CtrlGauge.Left).Last());
        }

        [Fact]
        public void EditGroupCutsCopiesPastesDeletesUndoesAndRedoes()
        {
            var panel = Doc("控件面板1");
            Activate(panel);
            ToolBox("fullGaugeItem", panel);
            ToolBox("horzLineItem", panel);
            // Copy, then iPause, adds a third gauge; the next two steps check that undo removes it
            // and redo restores it.
            Click("iCopy");
            Click("iPause");
            Assert.Equal(3, Gauges(panel).Count);
            Click("iGoback");
            Assert.Equal(2, Gauges(panel).Count);
            Click("iRedo");
            Assert.Equal(3, Gauges(panel).Count);
            var tree = F<NodeTreeForm>("formNodeTree");
            // Switches the node tree to list each gauge as "name  (panel)"; listed reads the
            // children of the tree's first root node.
            Call(tree, "biShowAsName_ItemClick", null, null);
            Func<string> listed = () => string.Join(",", Get<TreeView>(tree, "nodeTree").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Click("iCut");
            Assert.Equal(2, Gauges(panel).Count);
            Click("iPause");
            Assert.Equal(3, Gauges(panel).Count);
            var first = (GaugeBase)Gauges(panel)[0];
            var at = first.CtrlGauge.Location;
            // Selects only the first gauge so that iDelete removes exactly it, leaving the two
            // gauges named in the next assertion.
            Call(panel, "SelectGaugeCtrl", first, false);
            Click("iDelete");
            // The pasted gauge carries the "_0" suffix, which keeps its caption distinct from the
            // original "控件1".
            Assert.Equal(new[] { "控件1", "控件1_0" }, Gauges(panel).Cast<GaugeBase>().Select(g => g.GaugeCaption));
            Assert.Equal("控件1  (控件面板1),控件1_0  (控件面板1)", listed());
            // Undo puts the deleted gauge back in its cell, and the clipboard also pastes into another panel.
            Click("iGoback");
            // The location was captured before the delete, so the equality shows undo restored the
            // gauge to the same cell rather than a new one.
            Assert.Equal(at, first.CtrlGauge.Location);
            Assert.Contains("控件0  (控件面板1)", listed());
            // The clipboard survives creating and activating another panel, so iPause in panel 2
            // adds a gauge that the tree lists last under the new panel name.
            Click("menuNewCtrlPanel");
            Activate(Doc("控件面板2"));
            Click("iPause");
            Assert.EndsWith(",控件1_0  (控件面板2)", listed());
        }

        [Fact]
        public void LayoutMenuAndGridWidthReachTheCurrentPanel()
        {
            var panel = (ITBCtrlPanel)Doc("控件面板1");
            Activate((Form)panel);
            Click("menuAligGird");
            Assert.Equal((int)WorkSpaceMoudel.LayoutType.LAYOUT_ALIGTOGIRD, panel.GetLayoutType());
            Click("menuAutoLayout");
            Assert.Equal((int)WorkSpaceMoudel.LayoutType.LAYOUT_AUTO, panel.GetLayoutType());
            var zoom = F<BarEditItem>("zoomBarEditItem");
            var bar = (DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar)zoom.Edit;
            // Calls the handler directly with old value 200 and new value 300, as if the zoom bar
            // were dragged. The assertions then expect a grid width of 300 and a caption showing
            // 300.
            Call(Main, "zoomBarEditItem_EditValueChanging", bar, new DevExpress.XtraEditors.Controls.ChangingEventArgs(200, 300));
            Pump();
            Assert.Equal(300, panel.GetGirdWide());
            Assert.Equal("网格宽度 300", F<BarStaticItem>("zoomBarText").Caption);
        }

        [Fact]
        public void NodeTreeGroupsSelectsAndOpensThePanel()
        {
            var panel = Doc("控件面板1");
            Activate(panel);
            ToolBox("wideItem", panel);
            ToolBox("vertLineItem", panel);
            var tree = F<NodeTreeForm>("formNodeTree");
            var nodeTree = Get<TreeView>(tree, "nodeTree");
            var root = nodeTree.Nodes[0];
            // In the default grouping, the first root's children are per-kind group nodes in drop
            // order.
            Assert.Equal(new[] { "扁形表盘", "垂直控件" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Call(tree, "biShowAsName_ItemClick", null, null);
            Assert.Equal("控件0  (控件面板1)", root.Nodes[0].Text);
            // Regroups by panel, so the gauges sit one level deeper; index 1 is the second dropped
            // gauge.
            Call(tree, "biShowAsPanel_ItemClick", null, null);
            var leaf = root.Nodes[0].Nodes[1];
            Assert.Equal("控件1", leaf.Text);
            // The data panel is made active first, so selecting a tree node must reach a control
            // panel that is not the current tab.
            Activate(Doc("数据面板1"));
            nodeTree.SelectedNode = leaf;
            Pump();
            Assert.Equal("控件1", ((GaugeBase)Gauges(panel)[1]).GaugeCaption);
            Assert.True(((GaugeBase)Gauges(panel)[1]).Select);
            Assert.Contains(All(F<DockPanel>("panelProperty")).OfType<TextBox>(), t => t.Text == "控件1");
            // A two-click mouse event on the tree brings the panel that owns the selected gauge
            // back to the front.
            Call(tree, "nodeTree_MouseDoubleClick", nodeTree, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.Same(panel, View.ActiveDocument.Form);
        }

        [Fact]
        public void PropertyDockEditsTheSelectedGauge()
        {
            var panel = Doc("控件面板1");
            Activate(panel);
            ToolBox("fullGaugeItem", panel);
            var gauge = (GaugeBase)Gauges(panel)[0];
            // Making the property dock active ensures its grid and editors exist before the test
            // searches them.
            F<DockManager>("dockManager").ActivePanel = F<DockPanel>("panelProperty");
            var grid = All(F<DockPanel>("panelProperty")).OfType<DevExpress.XtraVerticalGrid.PropertyGridControl>().First();
            // Finds an editor by its current text, types into it, then moves focus to another
            // enabled box so the grid commits the value. The Pump(100) gives the editor time to
            // open after focusing.
            Action<string, string> edit = (now, value) =>
            {
                var box = All(grid).OfType<TextBox>().First(t => t.Text == now);
                box.Focus();
                Pump(100);
                box.Text = value;
                All(grid).OfType<TextBox>().First(t => t != box && t.Enabled).Focus();
                Pump();
            };
            // The style combo is found by its default value "Style_Default"; choosing another item
            // must reach the gauge's property object.
            var style = All(grid).OfType<ComboBox>().First(c => c.Text == "Style_Default");
            style.Focus();
            Pump(100);
            style.SelectedItem = "Style_2";
            Pump();
            Assert.Equal("Style_2", Get<string>(gauge.GetPropertyObj(), "Style"));
            edit("控件0", "Speed");
            // The assertions below expect the boxes showing "100" and "6" to drive the scale's
            // MaxValue and MajorTickCount.
            edit("100", "250");
            edit("6", "3");
            Assert.Equal("Speed", gauge.GaugeCaption);
            // Takes the first arc scale of the first gauge inside the DevExpress control; Scales
            // is read by reflection.
            var scale = ((DevExpress.XtraGauges.Win.GaugeControl)gauge.CtrlGauge).Gauges.Cast<object>().Select(g => Get<IEnumerable>(g, "Scales").Cast<DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent>().First()).First();
            Assert.Equal(250, scale.MaxValue);
            Assert.Equal(3, scale.MajorTickCount);
        }

        [Fact]
        public void CurvePageDrivesTheCurrentDataPanel()
        {
            var data = Doc("数据面板1");
            var panel = ((IChildForm)data).GetPanel();
            // Init prepares the variant before the name is copied into strName: eleven characters,
            // exactly the length of "EngineSpeed".
            var dbc = new DbcVariant();
            dbc.Init();
            "EngineSpeed".CopyTo(0, dbc.strName, 0, 11);
            dbc.factor.lfMax = 100;
            var chart = (ITBDataPanel)data;
            // Watch mode starts disabled, because the data panel has no curve yet.
            Assert.Equal(TButtonState.Disable, chart.BtnStateWatchMode());
            // Publishing MSG_ADDELEMENT with the panel as the last argument adds the signal as a
            // curve. Clear Data stays disabled until points arrive.
            Bus.Publish(null, PublicEventType.MSG_ADDELEMENT, dbc, panel);
            Assert.Equal(TButtonState.Disable, chart.BtnStateClearData());
            // Feeds 20 points, 0.1 s apart with values 0 to 19, through the chart interface by
            // ref.
            for (int i = 0; i < 20; i++) { dbc.lfTime = i * 0.1; dbc.lfValue = i; ((IDataChart)panel).AddData(ref dbc); }
            Assert.Equal(TButtonState.Pressed, chart.BtnStateWatchMode());
            Assert.Equal(TButtonState.Disable, chart.BtnStateZoom(true, false));
            // Switching away and back shows that activating a data panel selects the curve ribbon
            // page.
            Activate(Doc("控件面板1"));
            Activate(data);
            Assert.Same(F<DevExpress.XtraBars.Ribbon.RibbonPage>("LineribbonPage"), F<DevExpress.XtraBars.Ribbon.RibbonControl>("ribbonControl").SelectedPage);
            // Analyse mode and watch mode are exclusive: pressing one releases the other.
            Click("iAnalyseMode");
            Assert.Equal(TButtonState.Pressed, chart.BtnStateAnalyseMode());
            Assert.Equal(TButtonState.NotPressed, chart.BtnStateWatchMode());
            F<BarEditItem>("cbxTipType").EditValue = "数据点标签";
            Assert.Equal(TipType.TIP_DATAPOINT, chart.GetTipType());
            Click("iZoomInX");
            // Zooming X in leaves the full-screen X range; zooming out, or pressing iAutoX,
            // returns to it. iZoomInY and iAutoY do the same for Y.
            Assert.Equal(TButtonState.NotPressed, chart.BtnStateZoomFullScreen(true));
            Assert.Equal(TButtonState.NotPressed, chart.BtnStateZoom(true, false));
            Click("iZoomOutX");
            Assert.Equal(TButtonState.Pressed, chart.BtnStateZoomFullScreen(true));
            Click("iZoomInX");
            Click("iAutoX");
            Assert.Equal(TButtonState.Pressed, chart.BtnStateZoomFullScreen(true));
            Click("iZoomInY");
            Assert.Equal(TButtonState.NotPressed, chart.BtnStateZoomFullScreen(false));
            Click("iAutoY");
            Assert.Equal(TButtonState.Pressed, chart.BtnStateZoomFullScreen(false));
            Click("iWatchMode");
            Assert.Equal(TButtonState.Pressed, chart.BtnStateWatchMode());
            F<BarEditItem>("cbxLineType").EditValue = "点+线";
            Assert.Equal(LineType.COMMON, chart.GetLineType());
            bool toolBarShown = chart.IfShowInteToolBar();
            var box = All(Main).OfType<CheckBox>().First(c => c.Text == "显示内部工具栏");
            box.Checked = !box.Checked;
            Assert.NotEqual(toolBarShown, chart.IfShowInteToolBar());
            var bmp = NewPath() + ".bmp";
            // Armed with a null title so it answers whichever file dialog the export opens.
            FileDialog(null, bmp);
            Click("iExportBMP");
            Assert.True(File.Exists(bmp));
            // Clearing the data disables Clear Data again, as before any point arrived.
            Click("iClearData");
            Assert.Equal(TButtonState.Disable, chart.BtnStateClearData());
        }

        [Fact]
        public void ViewPageShowsAndHidesDocksAndFollowsAClosedDock()
        {
            var checks = new[] { "toolBoxBarCheck", "nodeTreeCheck", "propertyCheck", "protocolCheck" };
            var docks = new[] { "dockToolBox", "dockNodeTree", "panelProperty", "panelDataSource" };
            // Each check item toggles its dock, so clicking twice must restore visibility.
            for (int i = 0; i < 4; i++)
            {
                Click(checks[i]);
                Assert.Equal(DockVisibility.Hidden, F<DockPanel>(docks[i]).Visibility);
                Click(checks[i]);
                Assert.NotEqual(DockVisibility.Hidden, F<DockPanel>(docks[i]).Visibility);
            }
            // Closing the dock directly must uncheck the matching View-page item.
            F<DockPanel>("dockNodeTree").Close();
            Pump();
            Assert.False(F<BarCheckItem>("nodeTreeCheck").Checked);
        }

        [Fact]
        public void TabsActivateFloatCloseAndOpenTheWindowManager()
        {
            Activate(Doc("控件面板1"));
            Assert.Same(F<DevExpress.XtraBars.Ribbon.RibbonPage>("CtrlRibbonPage"), F<DevExpress.XtraBars.Ribbon.RibbonControl>("ribbonControl").SelectedPage);
            Click("menuNewDataPanel");
            // Floating moves the document into FloatDocuments. Docs, which reads Documents,
            // therefore no longer lists it.
            Call(View, "Float", View.Documents.First(d => d.Form.Text == "数据面板2"));
            Assert.Equal("数据面板2", View.FloatDocuments.Single().Form.Text);
            string listed = null;
            // The handler copies the first column of the manager's grid before pressing OK; listed
            // stays null if the dialog never appears.
            OnDialog("窗口管理器", f => { listed = string.Join(",", All(f).OfType<DataGridView>().First().Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value)); Press(f, "确定"); });
            var menu = new DevExpress.Utils.Menu.DXPopupMenu();
            // Raises the tab context-menu event with an empty DXPopupMenu so the form adds its own
            // items, including the window manager.
            Call(Main, "tabbedView1_PopupMenuShowing", View, new DevExpress.XtraBars.Docking2010.Views.PopupMenuShowingEventArgs(menu, null, System.Drawing.Point.Empty));
            menu.Items.Single(i => i.Caption == "窗口管理器").PerformClick();
            // The manager lists floating documents too, in creation order.
            Assert.Equal("控件面板1,数据面板1,数据面板2", listed);
            Call(View, "CloseDocument", View.Documents.First(d => d.Form.Text == "控件面板1"));
            Pump();
            // Only the docked data panel remains; the floating one is not in Documents. Closing a
            // tab also marks the layout as changed.
            Assert.Equal(new[] { "数据面板1" }, Docs.Select(d => d.Text));
            Assert.EndsWith("*", Title);
        }

        [Fact]
        public void SaveWritesTheLayoutAndClearsTheMark()
        {
            Click("menuNewCtrlPanel");
            // A cancelled save dialog leaves the layout unsaved.
            OnDialog("选择要保存的路径", f => Press(f, "Cancel"));
            // The handler above presses Cancel, so no file is written and the title keeps its
            // asterisk.
            Click("iSave");
            Assert.EndsWith("*", Title);
            string path = NewPath();
            FileDialog("选择要保存的路径", path);
            Click("iSave");
            var xml = new XmlDocument();
            xml.Load(path);
            // Three panel nodes: the starting control and data panels plus the one added at the
            // top of the test.
            Assert.Equal(3, xml.SelectNodes("/CanCustomAnalyseConfig/PanelsInfo/Panel").Count);
            Assert.Equal("CANCustomAnalyse - " + Path.GetFileName(path), Title);
            string copy = NewPath();
            FileDialog("选择要保存的路径", copy);
            Click("iSaveAs");
            Assert.True(File.Exists(copy));
            // Save As writes the copy but leaves the title on the first file's name.
            Assert.Equal("CANCustomAnalyse - " + Path.GetFileName(path), Title);
        }

        [Fact]
        public void SavedLayoutOpensAgainUnchanged()
        {
            var c1 = Doc("控件面板1");
            Activate(c1);
            ToolBox("fullGaugeItem", c1);
            ToolBox("digtalItem", c1);
            Click("menuNewCtrlPanel");
            var c2 = Doc("控件面板2");
            Activate(c2);
            ToolBox("vertLineItem", c2);
            ToolBox("stringLabelItem", c2);
            ToolBox("harfGaugeItem", c2);
            string path = NewPath(), again = NewPath();
            FileDialog("选择要保存的路径", path);
            Click("iSave");
            FileDialog("选择要打开的文件", path);
            // Opening a saved file with no unsaved changes replaces the current panels in the same
            // window.
            Click("iOpen");
            Assert.Equal(new[] { "控件面板1", "数据面板1", "控件面板2" }, Docs.Select(d => d.Text));
            // The old control panel form is gone; the loaded panels are new forms.
            Assert.DoesNotContain(c1, Docs);
            // Each panel's group index shows control panels back in group 0 and the data panel in
            // group 1, as in the saved layout.
            Assert.Equal(new[] { 0, 1, 0 }, Docs.Select(d => View.DocumentGroups.FindIndex(g => g.Items.Any(x => x.Form == d))));
            Assert.Equal(3, Gauges(Doc("控件面板2")).Count);
            // Saving the reopened layout to a second path and comparing the text shows that the
            // load-and-save round trip changes nothing.
            Call(Main, "SaveConfigFile", true, again);
            Assert.Equal(File.ReadAllText(path), File.ReadAllText(again));
            Assert.DoesNotContain("*", Title);
        }

        [Fact]
        public void OpenWithUnsavedChangesHandsTheFileToANewInstance()
        {
            string path = NewPath();
            Call(Main, "SaveConfigFile", true, path);
            // A new panel after the save makes the layout dirty, so iOpen takes the other branch.
            Click("menuNewDataPanel");
            FileDialog("选择要打开的文件", path);
            Click("iOpen");
            // The current window keeps its three panels; the chosen path is written to the
            // per-user registry instead.
            Assert.Equal(3, Docs.Count);
            var key = Registry.CurrentUser.OpenSubKey("Software\\Quamerio\\CANCustomAnalyse");
            Assert.Equal(path, key.GetValue("ConfigFilePath"));
            // A second Form1 picks up ConfigFilePath at start, opens that file and resets the
            // value to an empty string.
            var second = Start();
            Assert.Equal("CANCustomAnalyse - " + Path.GetFileName(path), second.Text);
            Assert.Equal("", Registry.CurrentUser.OpenSubKey("Software\\Quamerio\\CANCustomAnalyse").GetValue("ConfigFilePath"));
        }

        [Fact]
        public void ExitAsksToSaveAndCancelKeepsTheWindow()
        {
            Click("menuNewCtrlPanel");
            // Cancel on the save prompt aborts the exit, and the window stays open.
            OnDialog("操作提示", f => Press(f, "Cancel"));
            Click("iExit");
            Assert.False(Main.IsDisposed);
            Assert.True(Main.Visible);
            // No closes without saving, so the window is hidden.
            OnDialog("操作提示", f => Press(f, "No"));
            Click("iExit");
            Assert.False(Main.Visible);
        }

        [Fact]
        public void HelpWithoutTheManualReportsTheMissingViewer()
        {
            bool shown = false;
            // Matches any modal window other than the main window and the two dock forms, then
            // closes it so the click returns.
            OnDialog(f => f != Main && !(f is ToolBoxForm) && !(f is NodeTreeForm) && f.Modal, f => { shown = true; f.Close(); });
            Click("iHelp");
            Assert.True(shown);
        }
    }
}
