/*
 * Runs the protocol panel as a borderless, non-top-level form inside the given parent, holding an
 * open button, a path label and a signal list. LoadProtocol fills a fresh DbcAnalyser, refreshes
 * the list, and publishes both the signal list and an IntPtr to a GCHandle of the analyser.
 * Releasing a pressed list item outside the list asks subscribers what lies under that screen
 * point; a chart is registered and gets an add-element event, and anything else gets a
 * value-change event. On each UpdateData from the main form, the main form's buffer is taken and
 * every sample newer than _lastTime goes to each registered chart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Common;

namespace DataSourcePanel
{
    /// <summary>
    /// The protocol dock: loads a .ccp protocol, lists its signals, publishes them as the data source list,
    /// answers the lookups by signal name, lets a signal be dragged onto a gauge or chart, and feeds the
    /// charts that show a signal with its newly received values on each UpdateData tick.
    /// </summary>
    public class DataSourceCtrl : Common.IEventHandler
    {
        private IEventPublisher _publisher;
        private Form _dataSourceForm = new Form();
        private Label lblFilePath = new Label();
        private ListBox listSingle = new ListBox();
        private DbcAnalyser _analyser;
        /// <summary>
        /// Gives the current analyser an IntPtr that other handlers can turn back into the object;
        /// each successful load replaces it and frees the previous one.
        /// </summary>
        private GCHandle _analyserHandle;
        private string _filePath = "";
        /// <summary>
        /// Name of the item under the last mouse press; null means no drag is in progress.
        /// </summary>
        private string _dragName;
        /// <summary>
        /// Stays null until the first UpdateData from the main form, so value lookups before then
        /// return the protocol entry without a live value.
        /// </summary>
        private CANCustomAnalyse.DataAnsy.GaugeDataBuff _dataBuff;
        private List<IDataChart> _chartList = new List<IDataChart>();
        /// <summary>
        /// Starts at -1, so the first pull accepts every pending sample with a non-negative time.
        /// </summary>
        private double _lastTime = -1;

        /// <summary>
        /// The button is added last so that docking, which works from the last-added control back,
        /// puts it at the very top with the label under it and the list filling the rest; TopLevel
        /// must be false before the form can take a parent.
        /// </summary>
        public DataSourceCtrl(Control parent)
        {
            Button btnOpen = new Button();
            btnOpen.Text = "打开协议...";
            btnOpen.Dock = DockStyle.Top;
            btnOpen.Height = 28;
            btnOpen.Click += btnOpen_Click;
            lblFilePath.Dock = DockStyle.Top;
            lblFilePath.AutoEllipsis = true;
            lblFilePath.Height = 28;
            listSingle.Dock = DockStyle.Fill;
            listSingle.MouseDown += listSingle_MouseDown;
            listSingle.MouseUp += listSingle_MouseUp;
            _dataSourceForm.FormBorderStyle = FormBorderStyle.None;
            _dataSourceForm.Controls.Add(listSingle);
            _dataSourceForm.Controls.Add(lblFilePath);
            _dataSourceForm.Controls.Add(btnOpen);
            _dataSourceForm.TopLevel = false;
            _dataSourceForm.Parent = parent;
        }

        public void ShowWindow()
        {
            _dataSourceForm.Dock = DockStyle.Fill;
            _dataSourceForm.Show();
            _dataSourceForm.BringToFront();
        }

        /// <summary>
        /// Loads into a new analyser before changing any state, so an empty path or a failed load
        /// leaves the current protocol in place; SetEventPublisher must have been called first.
        /// </summary>
        private bool LoadProtocol(string filePath)
        {
            DbcAnalyser analyser = new DbcAnalyser();
            if (String.IsNullOrEmpty(filePath) || !analyser.Load(filePath))
            {
                return false;
            }
            GCHandle oldHandle = _analyserHandle;
            _analyser = analyser;
            _analyserHandle = GCHandle.Alloc(analyser);
            _filePath = filePath;
            lblFilePath.Text = filePath;
            listSingle.Items.Clear();
            foreach (DbcVariant var in analyser.GetDataSourceList())
            {
                listSingle.Items.Add(ConvertTool.CharToString(var.strName));
            }
            _publisher.Publish(this, PublicEventType.CanBusServerMsg_UpdateDataSourceList, analyser.GetDataSourceList());
            _publisher.Publish(this, PublicEventType.SetDbcAnalyser, null, GCHandle.ToIntPtr(_analyserHandle));
            // The old handle is freed only after the new pointer is published, so handlers switch
            // to the new analyser before the old handle becomes invalid.
            if (oldHandle.IsAllocated)
            {
                oldHandle.Free();
            }
            return true;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "CAN Custom Procotol File(*.ccp)|*.ccp";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // FileModifyForSave is published only when a protocol actually loaded.
            if (LoadProtocol(dlg.FileName))
            {
                _publisher.Publish(this, PublicEventType.FileModifyForSave);
            }
            else
            {
                MessageBox.Show("协议文件读取失败", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void listSingle_MouseDown(object sender, MouseEventArgs e)
        {
            int nIndex = listSingle.IndexFromPoint(e.Location);
            // IndexFromPoint gives -1 off any item, which clears the pending drag.
            _dragName = nIndex < 0 ? null : listSingle.Items[nIndex].ToString();
        }

        private void listSingle_MouseUp(object sender, MouseEventArgs e)
        {
            // A release inside the list is a plain click; only a release outside it counts as a
            // drop, reported in screen coordinates because the target is found by screen point.
            if (_dragName != null && !listSingle.ClientRectangle.Contains(e.Location))
            {
                DropSingle(_dragName, listSingle.PointToScreen(e.Location));
            }
            _dragName = null;
        }

        /// <summary>
        /// A signal dropped at a screen point: on a gauge it becomes the gauge's data, on a data panel a new curve.
        /// </summary>
        public void DropSingle(string name, Point pt)
        {
            DbcVariant dbc = new DbcVariant();
            // An unknown name or no loaded protocol ends the drop with no events.
            if (_analyser == null || !_analyser.GetDbcVariant(name, ref dbc))
            {
                return;
            }
            // Boxed so subscribers can replace it through ref; the cast back expects a
            // ResultCanDrap.
            object retCanDrap = new ResultCanDrap();
            _publisher.Publish(this, PublicEventType.PT_REQ_IFCAN_DRAPED_SINGLE, pt, ref retCanDrap);
            ResultCanDrap canDrap = (ResultCanDrap)retCanDrap;
            if (canDrap.bCanDrap && canDrap.objContener is IDataChart)
            {
                AddChart(canDrap.objContener as IDataChart);
                _publisher.Publish(this, PublicEventType.MSG_ADDELEMENT, dbc, canDrap.objContener);
            }
            else if (canDrap.bCanDrap)
            {
                // The control panel has selected the gauge under the point; the property panel sets its data.
                _publisher.Publish(this, PublicEventType.ModifyDataValue, name);
            }
        }

        /// <summary>
        /// Lists the same names as the dock; returns the selected name on OK or double-click, and
        /// null on close or with nothing selected.
        /// </summary>
        private string PickSingle()
        {
            Form dlg = new Form();
            dlg.Text = "选择信号";
            dlg.StartPosition = FormStartPosition.CenterScreen;
            dlg.Size = new Size(240, 320);
            ListBox list = new ListBox();
            list.Dock = DockStyle.Fill;
            foreach (object item in listSingle.Items)
            {
                list.Items.Add(item);
            }
            list.DoubleClick += delegate { dlg.DialogResult = DialogResult.OK; };
            Button btnOk = new Button();
            btnOk.Text = "确定";
            btnOk.Dock = DockStyle.Bottom;
            btnOk.DialogResult = DialogResult.OK;
            dlg.Controls.Add(list);
            dlg.Controls.Add(btnOk);
            return dlg.ShowDialog() == DialogResult.OK && list.SelectedItem != null ? list.SelectedItem.ToString() : null;
        }

        private void AddChart(IDataChart chart)
        {
            // Null and repeated charts are ignored, so a chart that asks twice still receives each
            // sample once.
            if (chart != null && !_chartList.Contains(chart))
            {
                _chartList.Add(chart);
            }
        }

        private void PushData()
        {
            // Only charts that are panels are dropped once their form is disposed.
            _chartList.RemoveAll(c => c is IChildPanel && (c as IChildPanel).GetForm().IsDisposed);
            // GetNewData advances _lastTime: with _lastTime 2.0 and pending samples at 2.5 and
            // 3.1, both are pushed and _lastTime becomes 3.1.
            foreach (DbcVariant var in _dataBuff.GetNewData(ref _lastTime))
            {
                foreach (IDataChart chart in _chartList)
                {
                    // A foreach variable cannot be passed by ref, so each chart is given a local
                    // copy.
                    DbcVariant dbc = var;
                    chart.AddData(ref dbc);
                }
            }
        }

        public void SetEventPublisher(IEventPublisher EventPublisher)
        {
            _publisher = EventPublisher;
        }

        /// <summary>
        /// Always returns 0, whether or not the event was handled.
        /// </summary>
        public uint OnEvent(PublicEventType nEventID, IEventHandler sender, ref object wParam, ref object lParam)
        {
            switch (nEventID)
            {
                case PublicEventType.DBCFileGet:
                    wParam = _filePath;
                    break;
                case PublicEventType.DBCFileSet:
                    // On failure the previous protocol stays and nothing is reported.
                    LoadProtocol(wParam as string);
                    break;
                case PublicEventType.MSG_GETDBCVALUEBYNAME:     // also Single_Chart_Add_Element; no name: let the user pick
                    // A missing or non-string name opens the picker. The protocol entry supplies
                    // name and factor, and the buffer then overwrites value and time when the
                    // signal has been received. lParam is set and the sender registered as a chart
                    // only when the name resolves.
                    string name = (wParam as string) ?? PickSingle();
                    DbcVariant dbc = new DbcVariant();
                    if (name != null && _analyser != null && _analyser.GetDbcVariant(name, ref dbc))
                    {
                        if (_dataBuff != null)
                        {
                            _dataBuff.GetData(name, ref dbc);
                        }
                        lParam = dbc;
                        AddChart(sender as IDataChart);
                    }
                    break;
                case PublicEventType.ShowDataWindow:
                    string pickName = PickSingle();
                    if (pickName != null)
                    {
                        _publisher.Publish(this, PublicEventType.ModifyDataValue, pickName);
                    }
                    break;
                // Only the main form's UpdateData counts, and its buffer is taken again on every
                // tick.
                case PublicEventType.UpdateData:
                    CANCustomAnalyse.Form1 mainForm = sender as CANCustomAnalyse.Form1;
                    if (mainForm != null)
                    {
                        _dataBuff = mainForm.DataBuff;
                        PushData();
                    }
                    break;
            }
            return 0;
        }
    }
}
