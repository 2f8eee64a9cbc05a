/*
 * Drives a control panel of the workspace through the bus and through simulated mouse events, then
 * reads back selection, positions, captions, undo state and XML. PanelWith creates a panel and
 * adds digital gauges with DrawCtrlCmd; the tests find them by the captions 控件0, 控件1 and so on.
 * Drag moves both the screen cursor and the gauge's mouse events to a drop point. Order and Cells
 * turn the layout into short strings for the asserts. Each test works on its own WorkspaceFixture,
 * which is disposed after the test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using ControlMoudle;
using WorkSpaceMoudel;
using Xunit;

namespace Tests
{
    public class CtrlPanelTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test and calls Dispose after it, so no workspace
        /// state leaks from one test to the next.
        /// </summary>
        private readonly WorkspaceFixture _ws = new WorkspaceFixture();

        public void Dispose() { _ws.Dispose(); }

        private IChildPanel PanelWith(int count, string name = "P1")
        {
            IChildPanel panel = _ws.CtrlPanel(name);
            for (int i = 0; i < count; i++)
            {
                // Each call adds one digital gauge to the panel created just above; later tests
                // address the gauges as 控件0 up to 控件(count-1).
                _ws.Publish(PublicEventType.DrawCtrlCmd, GaugeType.DigtalCtrl, new Point(-10, -10));
            }
            return panel;
        }

        private string[] Selected(IChildPanel panel)
        {
            // Captions of the selected gauges, in the panel's gauge order.
            return _ws.Gauges(panel).Where(g => g.Select).Select(g => g.GaugeCaption).ToArray();
        }

        [Fact]
        public void SelectByClickCtrlClickRubberBandAndTree()
        {
            IChildPanel panel = PanelWith(4);
            Control g1 = _ws.Gauge(panel, "控件1").CtrlGauge;
            // A plain down and up on a gauge selects that gauge alone.
            WorkspaceFixture.Raise(g1, "OnMouseDown", WorkspaceFixture.Left(5, 5));
            WorkspaceFixture.Raise(g1, "OnMouseUp", WorkspaceFixture.Left(5, 5));
            Assert.Equal(new[] { "控件1" }, Selected(panel));
            ((ICtrlNeed)panel).SelectGaugeCtrl(_ws.Gauge(panel, "控件3"), true, false);
            Assert.Equal(new[] { "控件1", "控件3" }, Selected(panel));
            ((ICtrlNeed)panel).SelectGaugeCtrl(_ws.Gauge(panel, "控件1"), true, false);
            Assert.Equal(new[] { "控件3" }, Selected(panel));
            // The band hits a gauge at the centre of a GirdWide square from its corner: (310,110) and (510,110).
            Form form = panel.GetForm();
            // The rubber band replaces the earlier selection, so 控件3 drops out.
            WorkspaceFixture.Raise(form, "OnMouseDown", WorkspaceFixture.Left(150, 5));
            WorkspaceFixture.Raise(form, "OnMouseMove", WorkspaceFixture.Left(550, 150));
            WorkspaceFixture.Raise(form, "OnMouseUp", WorkspaceFixture.Left(550, 150));
            Assert.Equal(new[] { "控件1", "控件2" }, Selected(panel));
            // A selection from the tree names the panel text and the caption, and replaces the
            // current selection.
            _ws.Publish(PublicEventType.SELECT_HarmCTRLPROPERTY, "P1", "控件0");
            Assert.Equal(new[] { "控件0" }, Selected(panel));
        }

        private void Drag(IChildPanel panel, string caption, Point to)
        {
            Control ctrl = _ws.Gauge(panel, caption).CtrlGauge;
            // The screen cursor is set along with the event points, so the drag sees the same drop
            // point either way.
            Cursor.Position = ctrl.PointToScreen(new Point(5, 5));
            WorkspaceFixture.Raise(ctrl, "OnMouseDown", WorkspaceFixture.Left(5, 5));
            Cursor.Position = panel.GetForm().PointToScreen(to);
            Point pt = ctrl.PointToClient(Cursor.Position);
            WorkspaceFixture.Raise(ctrl, "OnMouseMove", WorkspaceFixture.Left(pt.X, pt.Y));
            // The point is converted again after the move event, so the up event still lands on
            // the drop point even if the move has already shifted the gauge.
            pt = ctrl.PointToClient(Cursor.Position);
            WorkspaceFixture.Raise(ctrl, "OnMouseUp", WorkspaceFixture.Left(pt.X, pt.Y));
        }

        private string Order(IChildPanel panel)
        {
            // Captions without their two-character prefix, read row by row (Top, then Left). For
            // example, "1 0 2 3" means 控件1 now comes first.
            return string.Join(" ", _ws.Gauges(panel).OrderBy(g => g.CtrlGauge.Top).ThenBy(g => g.CtrlGauge.Left).Select(g => g.GaugeCaption.Substring(2)));
        }

        private void Publish(PublicEventType type, IChildPanel panel, object l = null)
        {
            _ws.Publish(type, panel.GetForm(), l);
        }

        [Fact]
        public void MoveByMouseAndResizeWithUndoRedo()
        {
            IChildPanel panel = PanelWith(4);
            // In the auto layout, dropping 控件0 at (480,60) places it between 控件1 and 控件2; the drop
            // at 780 below moves it to the end.
            Drag(panel, "控件0", new Point(480, 60));
            Assert.Equal("1 0 2 3", Order(panel));
            Drag(panel, "控件0", new Point(780, 60));
            Assert.Equal("1 2 3 0", Order(panel));
            // Each undo reverts one move, newest first. Redo reapplies the last move that was
            // undone.
            Publish(PublicEventType.CtrlUndoNotice, panel);
            Assert.Equal("1 0 2 3", Order(panel));
            Publish(PublicEventType.CtrlUndoNotice, panel);
            Assert.Equal("0 1 2 3", Order(panel));
            Publish(PublicEventType.CtrlRedoNotice, panel);
            Assert.Equal("1 0 2 3", Order(panel));
            // Resizing the window reflows the auto layout: 440 wide holds 2 columns.
            panel.GetForm().Width = 440;
            Application.DoEvents();
            // With 2 columns, 控件2 is the first gauge of the second row: x = 10 and y = 10 + 200 =
            // 210.
            Assert.Equal(new Point(10, 210), _ws.Gauge(panel, "控件2").CtrlGauge.Location);
        }

        private string Cells(IChildPanel panel)
        {
            int wide = ((ITBCtrlPanel)panel.GetForm()).GetGirdWide();
            // Turns a position into a grid cell as (Left-10)/wide and (Top-10)/wide. For example,
            // Left 210 with a width of 200 gives column 1.
            return string.Join(" ", _ws.Gauges(panel).Select(g => g.GaugeCaption.Substring(2) + ":" + (g.CtrlGauge.Left - 10) / wide + "," + (g.CtrlGauge.Top - 10) / wide));
        }

        [Fact]
        public void AutoLayoutAndAlignToGridWithGridWidth()
        {
            IChildPanel panel = PanelWith(3);
            ITBCtrlPanel tb = (ITBCtrlPanel)panel.GetForm();
            Publish(PublicEventType.SetLayoutType, panel, (int)LayoutType.LAYOUT_ALIGTOGIRD);
            Assert.Equal((int)LayoutType.LAYOUT_ALIGTOGIRD, tb.GetLayoutType());
            // Switching to the grid keeps the auto layout's places as cells 0,0, 1,0 and 2,0.
            Assert.Equal("0:0,0 1:1,0 2:2,0", Cells(panel));
            // On the grid a gauge goes to the cell it is dropped in, here one row down; dropping
            // on an occupied cell pushes the occupant right, and an empty border column goes.
            Drag(panel, "控件2", new Point(260, 260));
            // The drop point (260,260) is cell (250/200, 250/200) = (1,1).
            Assert.Equal("0:0,0 1:1,0 2:1,1", Cells(panel));
            Drag(panel, "控件0", new Point(260, 60));
            // 控件0 lands on 1,0 and pushes 控件1 to 2,0. Column 0 then has no gauge, so every gauge
            // shifts one column left, giving 0:0,0, 1:1,0 and 2:0,1.
            Assert.Equal("0:0,0 1:1,0 2:0,1", Cells(panel));
            Publish(PublicEventType.SetGirdWide, panel, 150);
            Assert.Equal(150, tb.GetGirdWide());
            // Cell 0,1 at width 150 starts at (10, 10+150) = (10,160), and the gauge becomes 130 =
            // 150 − 20 square.
            Assert.Equal(new Point(10, 160), _ws.Gauge(panel, "控件2").CtrlGauge.Location);
            Assert.Equal(new Size(130, 130), _ws.Gauge(panel, "控件2").CtrlGauge.Size);
            // There is one undo step per change, newest first: the width, the two drags, then the
            // layout type.
            Publish(PublicEventType.CtrlUndoNotice, panel);
            Assert.Equal(200, tb.GetGirdWide());
            Publish(PublicEventType.CtrlUndoNotice, panel);
            Publish(PublicEventType.CtrlUndoNotice, panel);
            Assert.Equal("0:0,0 1:1,0 2:2,0", Cells(panel));
            Publish(PublicEventType.CtrlUndoNotice, panel);
            Assert.Equal((int)LayoutType.LAYOUT_AUTO, tb.GetLayoutType());
            Publish(PublicEventType.SetLayoutType, panel, (int)LayoutType.LAYOUT_ALIGTOGIRD);
            Drag(panel, "控件1", new Point(660, 460));
            Publish(PublicEventType.SetLayoutType, panel, (int)LayoutType.LAYOUT_AUTO);
            // Going back to auto lays the gauges out in grid reading order. 控件1 was dropped right
            // of and below 控件2, so it now follows 控件2.
            Assert.Equal("0:0,0 1:2,0 2:1,0", Cells(panel));
        }

        /// <summary>
        /// As the property grid does: set the caption on the property object, then publish the edit.
        /// </summary>
        private void Rename(IChildPanel panel, string from, string to)
        {
            _ws.Publish(PublicEventType.SELECT_HarmCTRLPROPERTY, panel.GetForm().Text, from);
            // The panel has just selected the gauge, so the caption is set on that gauge's
            // property object.
            _ws.Gauge(panel, from).GetPropertyObj().Caption = to;
            PropertyChangeParam param = new PropertyChangeParam { propertyName = "Caption", newValue = to, proObjList = new System.Collections.ArrayList() };
            // Each edited gauge is listed by its old caption together with its old value.
            param.proObjList.Add(new gaugeNameValuePair { gaugeName = from, oldValue = from });
            _ws.Publish(PublicEventType.MouseModifyProperty, param);
        }

        // Runs the action, closing the message boxes it shows, and returns how many there were.
        private static int ClosingBoxes(Action action)
        {
            int shown = 0;
            // A WinForms timer ticks on the UI thread, so it keeps running while action() shows a
            // modal message box. Each tick closes every open form whose type name contains
            // MessageBox and counts it.
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { shown++; f.Close(); } };
            closer.Start();
            action();
            closer.Dispose();
            return shown;
        }

        [Fact]
        public void RenameCaptionWithUndoAndDuplicateRefused()
        {
            IChildPanel panel = PanelWith(2);
            Rename(panel, "控件0", "速度");
            Assert.Equal("速度 控件1", string.Join(" ", _ws.Gauges(panel).Select(g => g.GaugeCaption)));
            Publish(PublicEventType.CtrlUndoNotice, panel);
            Assert.Equal("控件0 控件1", string.Join(" ", _ws.Gauges(panel).Select(g => g.GaugeCaption)));
            Publish(PublicEventType.CtrlRedoNotice, panel);
            Assert.NotNull(_ws.Gauge(panel, "速度"));
            // The duplicate is refused with a message box (closed here) and the caption stays.
            Assert.Equal(1, ClosingBoxes(() => _ws.Gauge(panel, "速度").GetPropertyObj().Caption = "控件1"));
            Assert.Equal("速度 控件1", string.Join(" ", _ws.Gauges(panel).Select(g => g.GaugeCaption)));
        }

        [Fact]
        public void SaveToXmlAndLoadBackOnTheGrid()
        {
            IChildPanel panel = PanelWith(3);
            Publish(PublicEventType.SetLayoutType, panel, (int)LayoutType.LAYOUT_ALIGTOGIRD);
            Drag(panel, "控件2", new Point(460, 260));
            panel.SetPanelRemark("备注");
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlNode node = panel.GetPanelXml(doc);
            IChildPanel loaded = _ws.CtrlPanel("P3");
            loaded.SetPanelXml(node);
            Assert.Equal(Cells(panel), Cells(loaded));
            Assert.Equal(_ws.Gauges(panel).Select(g => g.GaugesType), _ws.Gauges(loaded).Select(g => g.GaugesType));
            Assert.Equal((int)LayoutType.LAYOUT_ALIGTOGIRD, ((ITBCtrlPanel)loaded.GetForm()).GetLayoutType());
            Assert.Equal("备注", loaded.GetPanelRemark());
        }

        private bool NeedSave()
        {
            // The ref answer starts at false, so it reads false unless a handler sets it.
            object needSave = false;
            _ws.Bus.Publish(_ws, PublicEventType.FileIsNewForSave, ref needSave);
            return (bool)needSave;
        }

        [Fact]
        public void UndoRedoOrderAndSavePosition()
        {
            IChildPanel panel = PanelWith(2);
            // Marks the two-gauge state as saved. Undo then removes 控件1, so saving is needed
            // again; redo returns to the saved state.
            _ws.Publish(PublicEventType.FileSave);
            Publish(PublicEventType.CtrlUndoNotice, panel);
            Assert.Equal("0", Order(panel));
            Assert.True(NeedSave());
            Publish(PublicEventType.CtrlRedoNotice, panel);
            Assert.False(NeedSave());
            Publish(PublicEventType.CtrlUndoNotice, panel);
            Publish(PublicEventType.CtrlUndoNotice, panel);
            Assert.Equal("", Order(panel));
            // A new edit below the saved state drops the redo steps: the saved state is gone.
            _ws.Publish(PublicEventType.DrawCtrlCmd, GaugeType.LabelString, new Point(-10, -10));
            Assert.False(((ITBCtrlPanel)panel.GetForm()).CanRedo());
            Publish(PublicEventType.CtrlUndoNotice, panel);
            // Undo goes back to the empty panel, which differs from the saved state, and no redo
            // can reach the saved state any more.
            Assert.True(NeedSave());
        }

        [Fact]
        public void PasteCentresTheGroupOnTheLastClickScaledToTheGridWidth()
        {
            IChildPanel panel = PanelWith(3);
            Publish(PublicEventType.SetLayoutType, panel, (int)LayoutType.LAYOUT_ALIGTOGIRD);
            // Selects 控件0 on its own, then adds 控件2 to the selection.
            _ws.Publish(PublicEventType.SELECT_HarmCTRLPROPERTY, "P1", "控件0");
            ((ICtrlNeed)panel).SelectGaugeCtrl(_ws.Gauge(panel, "控件2"), true, false);
            Publish(PublicEventType.ControlCopyNotice, panel);
            IChildPanel other = PanelWith(1, "P2");
            Publish(PublicEventType.SetLayoutType, other, (int)LayoutType.LAYOUT_ALIGTOGIRD);
            Publish(PublicEventType.SetGirdWide, other, 100);
            // The copied pair spans (10,10)-(590,190), centre (300,100); at half the grid width
            // its offsets halve, and the centre lands on the click at (450,450).
            WorkspaceFixture.Raise(other.GetForm(), "OnMouseDown", WorkspaceFixture.Left(450, 450));
            WorkspaceFixture.Raise(other.GetForm(), "OnMouseUp", WorkspaceFixture.Left(450, 450));
            Publish(PublicEventType.ControlPasteNotice, other);
            // The pasted 控件0 meets the 控件0 already in P2, so it becomes 控件0_0; 控件2 keeps its
            // caption.
            Assert.Equal("0:0,0 0_0:3,4 2:5,4", Cells(other));
            // Pasting 控件0 and 控件0_0 next to themselves gives each a name of its own.
            ((ICtrlNeed)other).SelectGaugeCtrl(_ws.Gauge(other, "控件0"), false, false);
            ((ICtrlNeed)other).SelectGaugeCtrl(_ws.Gauge(other, "控件0_0"), true, false);
            Publish(PublicEventType.ControlCopyNotice, other);
            Assert.Equal(0, ClosingBoxes(() => Publish(PublicEventType.ControlPasteNotice, other)));
            // 3 gauges plus 2 pasted ones give 5 distinct captions.
            Assert.Equal(5, _ws.Gauges(other).Select(g => g.GaugeCaption).Distinct().Count());
        }
    }
}
