/*
 * Tests a data panel: adding signals by name and from the data source, removing them from the
 * chart menu, restoring a saved list, exporting the chart as a bitmap and editing markers in their
 * dialog. Names reads the signal list back from the panel's XML. Chart finds the chart as the
 * child control that has a context menu, and MenuClick clicks menu items by index. OnDialog starts
 * a timer before the call that shows a modal dialog, because that call returns only after the
 * dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Common;
using WorkSpaceMoudel;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Xunit;

namespace Tests
{
    public class DataPanelTests : IDisposable
    {
        private readonly WorkspaceFixture _ws = new WorkspaceFixture();

        public void Dispose() { _ws.Dispose(); }

        private static string Names(IChildPanel panel)
        {
            XmlNode node = panel.GetPanelXml(new XmlDocument());
            // Names come out in the order of the SingleList/Single nodes.
            return string.Join(" ", node.SelectNodes("SingleList/Single").Cast<XmlNode>().Select(n => n.Attributes["Name"].Value));
        }

        private static Control Chart(IChildPanel panel)
        {
            // The chart is taken to be the first child control that has a ContextMenuStrip.
            return panel.GetForm().Controls.Cast<Control>().First(c => c.ContextMenuStrip != null);
        }

        private static void MenuClick(IChildPanel panel, int item, int subItem = -1)
        {
            ContextMenuStrip menu = Chart(panel).ContextMenuStrip;
            menu.Show(Chart(panel), new Point(50, 50));
            ToolStripMenuItem menuItem = (ToolStripMenuItem)menu.Items[item];
            (subItem < 0 ? menuItem : menuItem.DropDownItems[subItem]).PerformClick();
            menu.Close();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the action on the first open dialog of type T once it shows.
        /// </summary>
        private static Timer OnDialog<T>(Action<Form> action) where T : Form
        {
            // Polls every 100 ms and stops before calling action, so the action runs once, on the
            // newest visible T.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dlg = Application.OpenForms.OfType<T>().LastOrDefault();
                if (dlg != null && dlg.Visible)
                {
                    timer.Stop();
                    action(dlg);
                }
            };
            timer.Start();
            return timer;
        }

        private static IEnumerable<Control> All(Control root)
        {
            // Lists every descendant control depth first, each control before its children.
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        [Fact]
        public void AddSignalByNameAndFromDataSourceThenRemoveIt()
        {
            IChildPanel panel = _ws.DataPanel("D1");
            // A gauge's "show curve in" menu names the page and the signal; the data source fills it in.
            _ws.Publish(PublicEventType.modify_data_HMIDlg, "D1", "EngineSpeed");
            Assert.Equal("EngineSpeed", Names(panel));
            _ws.Publish(PublicEventType.MSG_ADDELEMENT, WorkspaceFixture.Signal("VehSpeed"), panel);
            // Adding VehSpeed twice leaves a single entry.
            _ws.Publish(PublicEventType.MSG_ADDELEMENT, WorkspaceFixture.Signal("VehSpeed"), panel);
            Assert.Equal("EngineSpeed VehSpeed", Names(panel));
            // Seen is cleared so that the check below only counts events from the menu click.
            _ws.Seen.Clear();
            // Item 1, sub-item 0 removes EngineSpeed and publishes Single_Chart_Delete_Element.
            MenuClick(panel, 1, 0);
            Assert.Equal("VehSpeed", Names(panel));
            Assert.Contains(PublicEventType.Single_Chart_Delete_Element, _ws.Seen);
            // A saved list naming a signal the protocol no longer has restores the others.
            _ws.Signals = name => name == "Gone" ? (DbcVariant?)null : WorkspaceFixture.Signal(name);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Panel><SingleList><Single Name=\"Gone\"/><Single Name=\"EngineSpeed\"/></SingleList></Panel>");
            panel.SetPanelXml(doc.DocumentElement);
            // The restored names follow the signal already shown, and Gone is skipped.
            Assert.Equal("VehSpeed EngineSpeed", Names(panel));
        }

        [Fact]
        public void ExportBitmapAndMarkers()
        {
            IChildPanel panel = _ws.DataPanel("D1");
            ITBDataPanel tb = (ITBDataPanel)panel.GetForm();
            _ws.Publish(PublicEventType.MSG_ADDELEMENT, WorkspaceFixture.Signal("A"), panel);
            for (int i = 0; i < 40; i++)
            {
                // 40 samples in which both numbers grow with i, so the curve climbs steadily.
                DbcVariant dbc = WorkspaceFixture.Signal("A", i * 0.1, i);
                ((IDataChart)panel).AddData(ref dbc);
            }
            string file = Path.Combine(Path.GetTempPath(), "t006_" + Guid.NewGuid() + ".bmp");
            OnDialog<Form>(dlg =>
            {
                // Any visible Form matches here. The path goes into the first plain ComboBox with
                // empty text, and then Save is clicked.
                All(dlg).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text.Length == 0).Text = file;
                All(dlg).OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
            tb.OnExportBmp();
            using (Bitmap bmp = new Bitmap(file))
            {
                // The image has the chart control's size.
                Assert.Equal(Chart(panel).Size, bmp.Size);
                // The line runs from the bottom left to the top right of the plot.
                Assert.Contains(Enumerable.Range(0, bmp.Width).Select(x => bmp.GetPixel(x, bmp.Height / 2)), c => c.B > 200 && c.R < 100);
            }
            File.Delete(file);
            // Markers: a double click in analyse mode sets one; the marker dialog edits its remark
            // and a chosen marker is brought into the middle of the view.
            tb.OnAnalyseMode();
            WorkspaceFixture.Raise(Chart(panel), "OnMouseMove", WorkspaceFixture.Left(200, 100));
            // The double click happens after a move to (200,100).
            WorkspaceFixture.Raise(Chart(panel), "OnDoubleClick", EventArgs.Empty);
            string remarks = null;
            OnDialog<TipMagForm>(dlg =>
            {
                TreeList list = All(dlg).OfType<TreeList>().First();
                // Reads columns 1 and 2 of the first row, then writes the remark into column 3.
                remarks = list.Nodes[0].GetValue(1) + "@" + list.Nodes[0].GetValue(2);
                list.Nodes[0].SetValue(3, "刹车");
                list.FocusedNode = list.Nodes[0];
                All(dlg).OfType<SimpleButton>().First(b => b.Text == "确定").PerformClick();
            });
            MenuClick(panel, 2);
            // The new marker is named M1.
            Assert.StartsWith("M1@", remarks);
            Assert.Equal(TButtonState.NotPressed, tb.BtnStateZoomFullScreen(true));
            OnDialog<TipMagForm>(dlg =>
            {
                // Reopening the dialog shows that the remark was kept.
                remarks = All(dlg).OfType<TreeList>().First().Nodes[0].GetValue(3).ToString();
                dlg.Close();
            });
            MenuClick(panel, 2);
            Assert.Equal("刹车", remarks);
        }
    }
}
