/*
 * Draws value-against-time lines for several signals in a double-buffered child control and
 * answers chart commands. Create builds the control and its context menu inside the given window.
 * AddElement registers signals, AddData appends samples only to registered ones, and every change
 * invalidates the control so Draw repaints it. IsCommandAvaliable derives each button's state from
 * signals, samples and flags, and OnCommand acts only when that state is not Disable. GetXRange
 * and GetYRange combine the data extent with the zoom fields and feed drawing, zooming and mouse
 * mapping alike. Add, delete, sync-time, focus and marker-dialog requests leave through callbacks
 * set from outside.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Common;

namespace WorkSpaceMoudel
{
    /// <summary>
    /// Chart commands: the buttons of DataForm's bar and the main program's chart toolbar.
    /// </summary>
    internal enum TBCommandType
    {
        /// <summary>
        /// SH_TB_Null matches no case in IsCommandAvaliable, so it is reported as Disable and
        /// OnCommand ignores it.
        /// </summary>
        SH_TB_Null, SH_TB_Watch_Mode, SH_TB_Analyse_Mode,
        SH_TB_Horz_ZoomIn, SH_TB_Horz_ZoomOut, SH_TB_Vert_ZoomIn, SH_TB_Vert_ZoomOut,
        SH_TB_Horz_ZoomFullScreen, SH_TB_Vert_ZoomFullScreen,
        SH_TB_DataPoint_Tip, SH_TB_Reference_Tip,
        /// <summary>
        /// In Draw, Single_Line shows only point squares, Line_Link only connecting lines, and
        /// PointLine_Link both.
        /// </summary>
        SH_TB_Single_Line, SH_TB_Line_Link, SH_TB_PointLine_Link,
        SH_TB_Export_Graphics, SH_TB_Clear_Data,
    }

    /// <summary>
    /// 006's curve chart, the chart window DataForm creates in itself and drives: holds the
    /// signals and their samples, the watch/analyse mode, the zoom state, tips, line type and
    /// markers, and draws one line per signal over time in a plain control placed in the window
    /// it is given. Watch mode follows the newest sample; analyse mode keeps the view still.
    /// </summary>
    internal class DataChartPanel
    {
        /// <summary>
        /// One signal: times and values are parallel lists, with index j being one sample. AddData
        /// appends to both and Clear_Data empties both, so they stay the same length.
        /// </summary>
        private class Single
        {
            public uint id;
            public string name;
            public DbcFactor factor;
            public List<double> times = new List<double>();
            public List<double> values = new List<double>();
        }

        /// <summary>
        /// A marker at time pos, shown in the chart as "M" plus its id and remark.
        /// </summary>
        private class Mark
        {
            public uint id;
            public double pos;
            public string remark = "";
        }

        /// <summary>
        /// Signal i is drawn in s_colors[i % 8], so colours follow list position: deleting a signal
        /// shifts the colours of those after it.
        /// </summary>
        private static readonly Color[] s_colors = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal, Color.Brown, Color.Magenta };
        private List<Single> _singles = new List<Single>();
        private List<Mark> _marks = new List<Mark>();
        /// <summary>
        /// Ids start at 1 and are never reused, which leaves 0 free for AddElement's "not added"
        /// result.
        /// </summary>
        private uint _nextId = 1;
        /// <summary>
        /// Marker ids also start at 1, so the selId of 0 passed to the marker dialog matches no
        /// marker unless the dialog changes it.
        /// </summary>
        private uint _nextMarkId = 1;
        private bool _analyse;
        private bool _tipData;
        private bool _tipRef;
        /// <summary>
        /// This is NaN until the mouse first moves with the reference tip on in analyse mode; Draw
        /// shows no reference line while it is NaN.
        /// </summary>
        private double _refTime = double.NaN;
        private TBCommandType _lineType = TBCommandType.SH_TB_Line_Link;
        /// <summary>
        /// While a flag is true, that axis shows the whole data extent and its zoom fields below
        /// are ignored.
        /// </summary>
        private bool _xFull = true, _yFull = true;
        /// <summary>
        /// _xStart is used only in analyse mode; watch mode keeps just _xSpan and anchors the
        /// window at the newest sample. _yMin and _yMax are absolute limits.
        /// </summary>
        private double _xStart, _xSpan, _yMin, _yMax;
        private Control _view;
        private Point _lastMouse;
        private IntPtr _mainWnd;
        private AddElementCallBack _addCallBack;
        private DeleteElementCallBack _delCallBack;
        private SyncTimeCallBack _syncTimeCallBack;
        private FocusCallBack _focusCallBack;
        private PopTipMagFormCallBack _popTipCallBack;

        /// <summary>
        /// The view is user-painted, double-buffered and repainted on resize; every paint calls
        /// Draw with the client rectangle.
        /// </summary>
        private class ChartView : Control
        {
            public ChartView(DataChartPanel chart)
            {
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
                Paint += (s, e) => chart.Draw(e.Graphics, ClientRectangle);
            }
        }

        #region window

        /// <summary>
        /// Builds the view, wires its mouse events and context menu, then parents it into hwnd.
        /// Until this runs the view is null, and Redraw and MoveWindow do nothing.
        /// </summary>
        public void Create(IntPtr hwnd)
        {
            _view = new ChartView(this);
            _view.MouseDown += View_MouseDown;
            _view.MouseMove += View_MouseMove;
            _view.DoubleClick += View_DoubleClick;
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("添加曲线", null, (s, e) => _addCallBack?.Invoke());
            ToolStripMenuItem delItem = new ToolStripMenuItem("删除曲线");
            menu.Items.Add(delItem);
            menu.Items.Add("标签管理", null, (s, e) => PopTipMagForm());
            menu.Opening += (s, e) =>
            {
                // The delete submenu is rebuilt each time the menu opens, so it lists the signals
                // present at that moment.
                delItem.DropDownItems.Clear();
                foreach (Single single in _singles)
                {
                    uint id = single.id;
                    // Choosing an item only passes the id to the delete callback; the chart
                    // removes nothing itself here.
                    delItem.DropDownItems.Add(single.name, null, (s2, e2) => _delCallBack?.Invoke(id));
                }
                delItem.Enabled = _singles.Count > 0;
            };
            _view.ContextMenuStrip = menu;
            SetParentWnd(hwnd);
        }

        public void SetParentWnd(IntPtr hwnd)
        {
            // Control.FromHandle gives null for a handle that is not a WinForms control, and then
            // nothing is added. A view already in another parent moves to this one.
            Control parent = Control.FromHandle(hwnd);
            if (_view != null && parent != null && _view.Parent != parent)
            {
                parent.Controls.Add(_view);
                _view.BringToFront();
            }
        }

        public void SetParentMain(IntPtr hwnd)
        {
            _mainWnd = hwnd;
        }

        public void MoveWindow(int x, int y, int w, int h)
        {
            if (_view != null)
            {
                _view.SetBounds(x, y, Math.Max(0, w), Math.Max(0, h));
            }
        }

        /// <summary>
        /// Disposes the view and drops all signals and markers. Callbacks and id counters are kept,
        /// so Create can build a new view later and ids keep counting.
        /// </summary>
        public void Release()
        {
            if (_view != null)
            {
                _view.Dispose();
                _view = null;
            }
            _singles.Clear();
            _marks.Clear();
        }

        public void SetAddElemCallBack(AddElementCallBack callBack) { _addCallBack = callBack; }
        public void SetDeleteElemCallBack(DeleteElementCallBack callBack) { _delCallBack = callBack; }
        public void SetSyncTimeCallBack(SyncTimeCallBack callBack) { _syncTimeCallBack = callBack; }
        public void SetFocusCallBack(FocusCallBack callBack) { _focusCallBack = callBack; }
        public void SetPopTipMagFormCallBack(PopTipMagFormCallBack callBack) { _popTipCallBack = callBack; }

        #endregion

        #region signals and samples

        /// <summary>
        /// Returns the new signal's id, or 0 for a nameless signal.
        /// </summary>
        public uint AddElement(ref DbcVariant dbc)
        {
            // A signal with an empty name is refused with id 0.
            string name = ConvertTool.CharToString(dbc.strName);
            if (name.Length == 0)
            {
                return 0;
            }
            // Names are not checked for duplicates; with two signals of one name, AddData feeds
            // only the first.
            Single single = new Single { id = _nextId++, name = name, factor = dbc.factor };
            _singles.Add(single);
            Redraw();
            return single.id;
        }

        public void DeleteElement(uint id)
        {
            _singles.RemoveAll(s => s.id == id);
            Redraw();
        }

        public string GetDataName(uint id)
        {
            Single single = _singles.Find(s => s.id == id);
            return single == null ? null : single.name;
        }

        public bool IsSingleExist(string name)
        {
            return _singles.Exists(s => s.name == name);
        }

        public IEnumerable<string> SingleNameList
        {
            // Returns a copied list of names, so it does not change when signals are later added
            // or removed.
            get { return _singles.Select(s => s.name).ToList(); }
        }

        /// <summary>
        /// A sample (lfTime, lfValue) of a signal on the chart; other signals are ignored.
        /// </summary>
        public void AddData(ref DbcVariant dbc)
        {
            string name = ConvertTool.CharToString(dbc.strName);
            // Samples are matched by name to the first signal that has it and appended in arrival
            // order, which is the order Draw joins them in.
            Single single = _singles.Find(s => s.name == name);
            if (single != null)
            {
                single.times.Add(dbc.lfTime);
                single.values.Add(dbc.lfValue);
                Redraw();
            }
        }

        private bool HasData()
        {
            return _singles.Exists(s => s.times.Count > 0);
        }

        #endregion

        #region commands

        /// <summary>
        /// Each case reports Disable when the command cannot act, and otherwise Pressed or
        /// NotPressed from the matching state flag.
        /// </summary>
        public TButtonState IsCommandAvaliable(TBCommandType cmd)
        {
            bool hasSingle = _singles.Count > 0;
            bool hasData = HasData();
            double lo, hi;
            switch (cmd)
            {
                case TBCommandType.SH_TB_Watch_Mode:
                    return !hasSingle ? TButtonState.Disable : Press(!_analyse);
                case TBCommandType.SH_TB_Analyse_Mode:
                    return !hasSingle ? TButtonState.Disable : Press(_analyse);
                case TBCommandType.SH_TB_Horz_ZoomIn:
                    GetXRange(out lo, out hi);
                    // Zooming in stops once the visible span is 0.001 or less (0.000001
                    // vertically). For example, a span of 0.0016 zooms to 0.0008, after which the
                    // button is disabled.
                    return hasData && hi - lo > 1e-3 ? TButtonState.NotPressed : TButtonState.Disable;
                case TBCommandType.SH_TB_Vert_ZoomIn:
                    GetYRange(out lo, out hi);
                    return hasData && hi - lo > 1e-6 ? TButtonState.NotPressed : TButtonState.Disable;
                case TBCommandType.SH_TB_Horz_ZoomOut:
                    // Zooming out is offered only while the axis is zoomed.
                    return hasData && !_xFull ? TButtonState.NotPressed : TButtonState.Disable;
                case TBCommandType.SH_TB_Vert_ZoomOut:
                    return hasData && !_yFull ? TButtonState.NotPressed : TButtonState.Disable;
                case TBCommandType.SH_TB_Horz_ZoomFullScreen:
                    return !hasData ? TButtonState.Disable : Press(_xFull);
                case TBCommandType.SH_TB_Vert_ZoomFullScreen:
                    return !hasData ? TButtonState.Disable : Press(_yFull);
                case TBCommandType.SH_TB_DataPoint_Tip:
                    return !_analyse ? TButtonState.Disable : Press(_tipData);
                case TBCommandType.SH_TB_Reference_Tip:
                    return !_analyse ? TButtonState.Disable : Press(_tipRef);
                case TBCommandType.SH_TB_Single_Line:
                case TBCommandType.SH_TB_Line_Link:
                case TBCommandType.SH_TB_PointLine_Link:
                    // Exactly one of the three line types shows as pressed.
                    return Press(_lineType == cmd);
                case TBCommandType.SH_TB_Export_Graphics:
                    return hasSingle ? TButtonState.NotPressed : TButtonState.Disable;
                case TBCommandType.SH_TB_Clear_Data:
                    return hasData ? TButtonState.NotPressed : TButtonState.Disable;
            }
            return TButtonState.Disable;
        }

        private static TButtonState Press(bool bPressed)
        {
            return bPressed ? TButtonState.Pressed : TButtonState.NotPressed;
        }

        /// <summary>
        /// A command whose button is disabled does nothing. The two tips exclude each other.
        /// </summary>
        public void OnCommand(TBCommandType cmd)
        {
            // Re-checks the button state, so a call for a disabled command, such as a tip in watch
            // mode, returns without redrawing.
            if (IsCommandAvaliable(cmd) == TButtonState.Disable)
            {
                return;
            }
            double lo, hi;
            switch (cmd)
            {
                case TBCommandType.SH_TB_Watch_Mode:
                    _analyse = false;
                    break;
                case TBCommandType.SH_TB_Analyse_Mode:
                    // Analyse mode starts from the window currently shown. So in watch mode zoomed
                    // to 15..20, the view stays at 15..20 instead of jumping.
                    GetXRange(out lo, out hi);
                    _xStart = lo;
                    _analyse = true;
                    break;
                // Zoom in halves the span and zoom out doubles it, about the centre of the current
                // range.
                case TBCommandType.SH_TB_Horz_ZoomIn: ZoomX(0.5); break;
                case TBCommandType.SH_TB_Horz_ZoomOut: ZoomX(2); break;
                case TBCommandType.SH_TB_Vert_ZoomIn: ZoomY(0.5); break;
                case TBCommandType.SH_TB_Vert_ZoomOut: ZoomY(2); break;
                // Full view only sets the flag; the old zoom fields stay but are ignored until the
                // next zoom.
                case TBCommandType.SH_TB_Horz_ZoomFullScreen: _xFull = true; break;
                case TBCommandType.SH_TB_Vert_ZoomFullScreen: _yFull = true; break;
                case TBCommandType.SH_TB_DataPoint_Tip:
                    _tipData = !_tipData;
                    _tipRef = false;
                    break;
                case TBCommandType.SH_TB_Reference_Tip:
                    _tipRef = !_tipRef;
                    _tipData = false;
                    break;
                case TBCommandType.SH_TB_Single_Line:
                case TBCommandType.SH_TB_Line_Link:
                case TBCommandType.SH_TB_PointLine_Link:
                    _lineType = cmd;
                    break;
                case TBCommandType.SH_TB_Export_Graphics:
                    ExportGraphics();
                    break;
                // Signals stay but lose all samples, markers are removed and both axes return to
                // full view.
                case TBCommandType.SH_TB_Clear_Data:
                    foreach (Single single in _singles)
                    {
                        single.times.Clear();
                        single.values.Clear();
                    }
                    _marks.Clear();
                    _xFull = _yFull = true;
                    break;
            }
            Redraw();
        }

        /// <summary>
        /// Watch mode keeps the window ending at the newest sample; analyse mode zooms about the
        /// centre. Zooming out to the whole data returns to full view.
        /// </summary>
        private void ZoomX(double rate)
        {
            // Example, watch mode with data 0..10: zoom in gives span 5 and start 2.5, but
            // GetXRange anchors the window at the newest sample, so 5..10 shows. Zooming out gives
            // span 10, covering the data, so full view returns. Zooming in always clears _xFull.
            double lo, hi, dataLo, dataHi;
            GetXRange(out lo, out hi);
            GetDataX(out dataLo, out dataHi);
            _xSpan = (hi - lo) * rate;
            _xStart = (lo + hi) / 2 - _xSpan / 2;
            _xFull = rate > 1 && _xSpan >= (dataHi - dataLo) * (1 - 1e-9);    // the span comes back with rounding
        }

        private void ZoomY(double rate)
        {
            double lo, hi, dataLo, dataHi;
            GetYRange(out lo, out hi);
            GetDataY(out dataLo, out dataHi);
            // This uses the same halving or doubling about the centre as ZoomX, but the result is
            // stored as fixed limits that do not follow new samples.
            double span = (hi - lo) * rate;
            _yMin = (lo + hi) / 2 - span / 2;
            _yMax = _yMin + span;
            _yFull = rate > 1 && span >= (dataHi - dataLo) * (1 - 1e-9);
        }

        private void GetDataX(out double lo, out double hi)
        {
            // Starts from opposite extremes so the first sample sets both. With no samples, lo
            // stays above hi and Widen turns that into 0..1.
            lo = double.MaxValue;
            hi = double.MinValue;
            foreach (Single single in _singles)
            {
                foreach (double t in single.times)
                {
                    lo = Math.Min(lo, t);
                    hi = Math.Max(hi, t);
                }
            }
            Widen(ref lo, ref hi);
        }

        /// <summary>
        /// Without samples the signals' min/max scaling gives the range.
        /// </summary>
        private void GetDataY(out double lo, out double hi)
        {
            lo = double.MaxValue;
            hi = double.MinValue;
            bool hasData = HasData();
            foreach (Single single in _singles)
            {
                // Once any signal has samples, only samples count and a signal without samples
                // adds nothing. A scaling with lfMax not above lfMin is never used.
                if (hasData)
                {
                    foreach (double v in single.values)
                    {
                        lo = Math.Min(lo, v);
                        hi = Math.Max(hi, v);
                    }
                }
                else if (single.factor.lfMax > single.factor.lfMin)
                {
                    lo = Math.Min(lo, single.factor.lfMin);
                    hi = Math.Max(hi, single.factor.lfMax);
                }
            }
            Widen(ref lo, ref hi);
        }

        /// <summary>
        /// Guarantees hi &gt; lo for the data extent: an empty extent becomes 0..1 and a single
        /// value such as 3 becomes 2.5..3.5. This way the mapping in Draw never divides by zero in
        /// full view.
        /// </summary>
        private static void Widen(ref double lo, ref double hi)
        {
            if (lo > hi)
            {
                lo = 0;
                hi = 1;
            }
            else if (lo == hi)
            {
                lo -= 0.5;
                hi += 0.5;
            }
        }

        private void GetXRange(out double lo, out double hi)
        {
            GetDataX(out lo, out hi);
            if (!_xFull)
            {
                // Example, data 0..20 with span 5: watch mode shows 15..20, and analyse mode with
                // _xStart 8 shows 8..13.
                lo = _analyse ? _xStart : hi - _xSpan;
                hi = lo + _xSpan;
            }
        }

        private void GetYRange(out double lo, out double hi)
        {
            GetDataY(out lo, out hi);
            if (!_yFull)
            {
                lo = _yMin;
                hi = _yMax;
            }
        }

        private void ExportGraphics()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "位图文件(*.bmp)|*.bmp";
                dlg.DefaultExt = "bmp";
                // The bitmap is written only when the dialog returns OK.
                if (dlg.ShowDialog(Control.FromHandle(_mainWnd)) == DialogResult.OK)
                {
                    ExportBitmap(dlg.FileName);
                }
            }
        }

        public void ExportBitmap(string fileName)
        {
            // Uses the view's current size, or 640x480 when there is no view or it has no area. It
            // draws through Draw, so the image matches what the screen would show.
            Size size = _view != null && _view.Width > 0 && _view.Height > 0 ? _view.Size : new Size(640, 480);
            using (Bitmap bmp = new Bitmap(size.Width, size.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    Draw(g, new Rectangle(Point.Empty, size));
                }
                bmp.Save(fileName, ImageFormat.Bmp);
            }
        }

        #endregion

        #region mouse and markers

        private void View_MouseDown(object sender, MouseEventArgs e)
        {
            _view.Focus();
            _focusCallBack?.Invoke();
        }

        /// <summary>
        /// In analyse mode the reference line follows the mouse and its time goes out as sync time.
        /// </summary>
        private void View_MouseMove(object sender, MouseEventArgs e)
        {
            // The last position is kept because DoubleClick's EventArgs carries no location.
            _lastMouse = e.Location;
            if (_analyse && _tipRef)
            {
                _refTime = XToTime(e.X);
                // Each move sends the new time through the sync-time callback and repaints.
                _syncTimeCallBack?.Invoke(_refTime);
                Redraw();
            }
        }

        /// <summary>
        /// In analyse mode a double click sets a marker at that time.
        /// </summary>
        private void View_DoubleClick(object sender, EventArgs e)
        {
            // Markers are added only in analyse mode with samples present, at the time under the
            // last mouse position.
            if (_analyse && HasData())
            {
                _marks.Add(new Mark { id = _nextMarkId++, pos = XToTime(_lastMouse.X) });
                Redraw();
            }
        }

        /// <summary>
        /// The marker list goes to the dialog as MaskManager XML; the remarks come back in the same
        /// order, and a chosen marker is brought to the middle of the view.
        /// </summary>
        private void PopTipMagForm()
        {
            if (_popTipCallBack == null)
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("MaskManager");
            doc.AppendChild(root);
            foreach (Mark mark in _marks)
            {
                // Each marker becomes an element named M plus its id, with POS, REMARK and ID
                // attributes; POS uses the current culture's number format.
                XmlElement node = doc.CreateElement("M" + mark.id);
                node.SetAttribute("POS", mark.pos.ToString());
                node.SetAttribute("REMARK", mark.remark);
                node.SetAttribute("ID", mark.id.ToString());
                root.AppendChild(node);
            }
            uint selId = 0;
            // The callback returns the edited XML and sets selId to the chosen marker; an empty
            // result leaves the remarks as they were.
            string retXml = _popTipCallBack(doc.OuterXml, ref selId);
            if (!string.IsNullOrEmpty(retXml))
            {
                doc.LoadXml(retXml);
                XmlNodeList nodes = doc.DocumentElement.ChildNodes;
                // Remarks are matched by position, not by ID: node i updates marker i, and extra
                // nodes or markers are skipped. Each node read needs a REMARK attribute.
                for (int i = 0; i < nodes.Count && i < _marks.Count; i++)
                {
                    _marks[i].remark = nodes[i].Attributes["REMARK"].Value;
                }
            }
            Mark selMark = _marks.Find(m => m.id == selId);
            if (selMark != null)
            {
                double lo, hi;
                GetXRange(out lo, out hi);
                // Centres the chosen marker in a window of the current width and switches to
                // zoomed analyse mode. For example, span 4 with the marker at 10 shows 8..12.
                _xSpan = hi - lo;
                _xStart = selMark.pos - _xSpan / 2;
                _xFull = false;
                _analyse = true;
            }
            Redraw();
        }

        #endregion

        #region drawing

        private void Redraw()
        {
            if (_view != null)
            {
                _view.Invalidate();
            }
        }

        private Rectangle PlotRect(Rectangle rc)
        {
            // Margins leave 60 pixels left for the y labels, 20 at the top for legend and mode
            // text, 10 on the right, and 20 at the bottom for x labels. A small control gives a
            // width or height of zero or less.
            return new Rectangle(rc.Left + 60, rc.Top + 20, rc.Width - 70, rc.Height - 40);
        }

        private double XToTime(int x)
        {
            double lo, hi;
            GetXRange(out lo, out hi);
            Rectangle plot = PlotRect(_view.ClientRectangle);
            // This is the inverse of the x mapping in Draw: with plot left 60, width 200 and range
            // 0..10, x 160 gives 5. A plot without width returns lo.
            return plot.Width <= 0 ? lo : lo + (x - plot.Left) * (hi - lo) / plot.Width;
        }

        private static float Clamp(double v)
        {
            // Limits mapped coordinates to ±100000 pixels, so points far outside a narrow zoom
            // window stay bounded when passed to GDI+.
            return (float)Math.Max(-1e5, Math.Min(1e5, v));
        }

        private void Draw(Graphics g, Rectangle rc)
        {
            g.Clear(Color.White);
            Rectangle plot = PlotRect(rc);
            if (plot.Width <= 0 || plot.Height <= 0)
            {
                return;
            }
            Font font = Control.DefaultFont;
            double xLo, xHi, yLo, yHi;
            GetXRange(out xLo, out xHi);
            GetYRange(out yLo, out yHi);
            // tx and ty map time and value to pixels in the plot; ty subtracts from the bottom so
            // larger values sit higher.
            Func<double, float> tx = t => Clamp(plot.Left + (t - xLo) * plot.Width / (xHi - xLo));
            Func<double, float> ty = v => Clamp(plot.Bottom - (v - yLo) * plot.Height / (yHi - yLo));
            g.DrawRectangle(Pens.Gray, plot);
            g.DrawString(yHi.ToString("G5"), font, Brushes.Black, rc.Left + 2, plot.Top - 6);
            g.DrawString(yLo.ToString("G5"), font, Brushes.Black, rc.Left + 2, plot.Bottom - 6);
            g.DrawString(xLo.ToString("G5") + " s", font, Brushes.Black, plot.Left, plot.Bottom + 2);
            string strHi = xHi.ToString("G5") + " s";
            g.DrawString(strHi, font, Brushes.Black, plot.Right - g.MeasureString(strHi, font).Width, plot.Bottom + 2);
            g.DrawString(_analyse ? "分析模式" : "查看模式", font, Brushes.Gray, plot.Right - 60, rc.Top + 2);
            float legendX = plot.Left;
            for (int i = 0; i < _singles.Count; i++)
            {
                using (Brush brush = new SolidBrush(s_colors[i % s_colors.Length]))
                {
                    g.DrawString(_singles[i].name, font, brush, legendX, rc.Top + 2);
                }
                legendX += g.MeasureString(_singles[i].name, font).Width + 10;
            }
            // From here on drawing is clipped to the plot, so lines and markers outside the
            // visible ranges are cut off.
            g.SetClip(plot);
            for (int i = 0; i < _singles.Count; i++)
            {
                Single single = _singles[i];
                Color color = s_colors[i % s_colors.Length];
                PointF[] pts = new PointF[single.times.Count];
                for (int j = 0; j < pts.Length; j++)
                {
                    pts[j] = new PointF(tx(single.times[j]), ty(single.values[j]));
                }
                using (Pen pen = new Pen(color))
                using (Brush brush = new SolidBrush(color))
                {
                    // Lines need at least two points and are skipped for Single_Line; the 4-pixel
                    // point squares below are skipped for Line_Link.
                    if (_lineType != TBCommandType.SH_TB_Single_Line && pts.Length > 1)
                    {
                        g.DrawLines(pen, pts);
                    }
                    for (int j = 0; j < pts.Length; j++)
                    {
                        if (_lineType != TBCommandType.SH_TB_Line_Link)
                        {
                            g.FillRectangle(brush, pts[j].X - 2, pts[j].Y - 2, 4, 4);
                        }
                        // Value labels appear only in analyse mode with the data tip on, and only
                        // for points inside the plot.
                        if (_analyse && _tipData && plot.Contains(Point.Round(pts[j])))
                        {
                            g.DrawString(single.values[j].ToString("G5"), font, brush, pts[j].X + 2, pts[j].Y - 14);
                        }
                    }
                }
            }
            foreach (Mark mark in _marks)
            {
                float x = tx(mark.pos);
                g.DrawLine(Pens.DarkGreen, x, plot.Top, x, plot.Bottom);
                g.DrawString("M" + mark.id + " " + mark.remark, font, Brushes.DarkGreen, x + 2, plot.Top + 2);
            }
            if (_analyse && _tipRef && !double.IsNaN(_refTime))
            {
                float x = tx(_refTime);
                g.DrawLine(Pens.Red, x, plot.Top, x, plot.Bottom);
                float y = plot.Top + 16;
                foreach (Single single in _singles)
                {
                    // Each signal shows its last sample, in arrival order, at or before the
                    // reference time, so a value is held until the next sample. Signals with no
                    // sample that early are left out.
                    int j = single.times.FindLastIndex(t => t <= _refTime);
                    if (j >= 0)
                    {
                        g.DrawString(single.name + "=" + single.values[j].ToString("G5"), font, Brushes.Red, x + 2, y);
                        y += 14;
                    }
                }
            }
            g.ResetClip();
        }

        #endregion
    }
}
