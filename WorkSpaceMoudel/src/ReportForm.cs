/*
 * Runs a scrollable design canvas that holds gauge controls, each wrapped in a GaugeBase, and
 * keeps them in one of two layout tools: a flat auto-layout list or a grid of equal-width rows,
 * chosen by LayoutTypeValue and reached through LayoutTool. Mouse down, move and up on the empty
 * canvas drive a rubber-band selection drawn by one static SelRangeForm overlay, with timerScroll
 * scrolling the view while the cursor is outside it. The ChildCtrl_* handlers drive click
 * selection and dragging; a drop ends in a MoveCommand built from position and order snapshots
 * taken on mouse down. Gauges are created from XML nodes, pasted XML is renamed and re-centred on
 * the last click, and the layout can be serialized back to XML. Outward notifications go through
 * the owning CtrlPanel's EventPublisher, and a 50 ms timer pulls live values for gauges bound to a
 * data name.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using ControlMoudle;
using Common;

namespace WorkSpaceMoudel
{
	/// <summary>
	/// The CtrlPanel passed to the constructor supplies the event publisher, the undo command list
	/// and the clipboard that the interface methods at the end of the class rely on.
	/// </summary>
	internal class ReportForm : DevExpress.XtraEditors.XtraForm, ITBCtrlPanel,IChildForm
	{
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        static extern IntPtr GetDC(IntPtr hWnd);

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Label lableftTop;
        public System.Windows.Forms.Label labRightButtom;
        /// <summary>
        /// Interval is 50 ms (set in InitializeComponent); started in ReportForm_Load and stopped
        /// in ReportForm_FormClosed.
        /// </summary>
        private System.Windows.Forms.Timer timerUpdateData;
        /// <summary>
        /// Assigned to every gauge control created by CreateCtrl, so SourceControl tells the
        /// handlers which gauge was right-clicked.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip gaugeContextMenu;
        private System.Windows.Forms.ToolStripMenuItem MenuItemProperty;
        /// <summary>
        /// Started when a rubber-band drag leaves the client area; stopped on mouse up or once
        /// neither axis can scroll further.
        /// </summary>
        private System.Windows.Forms.Timer timerScroll;
        private System.Windows.Forms.Label labelScrollPos;
        private System.Windows.Forms.ToolStripMenuItem MenuItemShowLine;

        /// <summary>
        /// 控件大小
        /// </summary>
        int nGirdWide;
        /// <summary>
        /// 控件列表
        /// </summary>
        ArrayList _gaugeList;
        /// <summary>
        /// 记录选中的控件列表
        /// </summary>
        ArrayList _selGaugeList;
        /// <summary>
        /// 选中控件的原始位置列表
        /// </summary>
        ArrayList _selGaugePosList;
        /// <summary>
        /// 移动之前控件名称列表
        /// </summary>
        ArrayList _gaugeSeqListOld;
        /// <summary>
        /// 移动之后控件名称列表
        /// </summary>
        ArrayList _gaugeSeqListNew;
        /// <summary>
        /// 是否移动控件标记，如果为false，表示选择控件
        /// </summary>
        bool                _OffsetFlag;
        /// <summary>
        /// 当前选择的控件
        /// </summary>
        ControlMoudle.GaugeBase _selectGauge = null;
        /// <summary>
        /// 创建控件时用到的控件名称的编号
        /// </summary>
        int                 _gaugeNameIndex;
        /// <summary>
        /// 控件布局类型
        /// </summary>
        LayoutType          _layoutType = LayoutType.LAYOUT_AUTO;
        /// <summary>
        /// 控件ID号
        /// </summary>
        private int _gaugeIDIndex;
        /// <summary>
        /// 对齐到网格布局工具
        /// </summary>
        AlignToGirdTool _alignToGird;
        /// <summary>
        /// 自动布局工具
        /// </summary>
        AutoLayout _autoLayout;
        /// <summary>
        /// 记录最后一次鼠标按下的位置
        /// </summary>
        Point _lastLBDPoint;
        /// <summary>
        /// 记录鼠标左键按下标志
        /// </summary>
        bool _lbuttonDown = false;
        /// <summary>
        /// 表示当前鼠标位置
        /// </summary>
        Point _LastCurPos = new Point();
        /// <summary>
        /// 区域选择窗口
        /// </summary>
        private readonly static SelRangeForm _rangeForm;
        /// <summary>
        /// 区域选择的控件
        /// </summary>
        ArrayList _selRangeList;
        /// <summary>
        /// 用于记录区域选择控件之前的滚动条位置
        /// </summary>
        Point _posScrollDown = new Point();
        /// <summary>
        /// 绘图区控制类
        /// </summary>
        CtrlPanel _ctrlPanelObj;
        /// <summary>
        /// 当前选中的数据名称
        /// </summary>
        string _selGaugeDataName;

        /// <summary>
        /// Picks the tool that matches LayoutTypeValue and returns null for any other value.
        /// CreateCtrl, GirdWide and the drag handlers use the result directly, so one of the two
        /// layout types must be set before they run; only ReportForm_Resize checks for null.
        /// </summary>
        public RelayoutTool LayoutTool
        {
            get
            {
                switch(LayoutTypeValue)
                {
                    case LayoutType.LAYOUT_ALIGTOGIRD:
                        return _alignToGird;
                    case LayoutType.LAYOUT_AUTO:
                        return _autoLayout;
                }
                return null;
            }
        }

        public void ChangeCurrentLayoutType(LayoutType layoutType)
        {
        }

        /// <summary>
        /// Rebuilds the grid rows from the auto list in order, with the column count taken from the
        /// display width. Example: width 650 and GirdWide 200 give 3 columns, so 7 gauges become
        /// rows [g0,g1,g2], [g3,g4,g5], [g6,null,null].
        /// </summary>
        public void AutoLayoutToAligGirdLayout()
        {
            // Cleared before the empty check, so an empty auto list leaves an empty grid rather
            // than a stale one.
            _alignToGird.GaugeList.Clear();
            int nColumnCount = this.DisplayRectangle.Width / GirdWide;
            int nCount = _autoLayout.GaugeList.Count;
            if(nCount <= 0)
                return;
            ArrayList row = null;
            int i;
            for(i = 0; i < nCount; i++)
            {
                if(i % nColumnCount == 0)
                {
                    row = new ArrayList();
                    _alignToGird.GaugeList.Add(row);
                }
                row.Add(_autoLayout.GaugeList[i]);
            }
            // Pads the last row with nulls so that every row holds exactly nColumnCount cells,
            // which GetDisplayRectangleSize and GetGaugeInfoXml count on.
            for(i = row.Count; i < nColumnCount; i++)
            {
                row.Add(null);
            }
        }

        /// <summary>
        /// Flattens the grid row by row into the auto list, dropping the null padding cells, so the
        /// left-to-right, top-to-bottom order is kept.
        /// </summary>
        public void AligGirdLayoutToAutoLayout()
        {
            _autoLayout.GaugeList.Clear();
            if(_alignToGird.GaugeList.Count <= 0)
                return;
            ArrayList row;
            foreach(object rowObj in _alignToGird.GaugeList)
            {
                row = (ArrayList)rowObj;
                foreach(object gauge in row)
                {
                    if(gauge != null)
                        _autoLayout.GaugeList.Add(gauge);
                }
            }
        }

        /// <summary>
        /// Builds a standalone XML document for the gauges the layout tool reports as selected, one
        /// Gauge element each with Index 0, 1, 2… in the order the tool returns them. Each gauge
        /// writes its own attributes and children. On any exception the message goes to the console
        /// and gaugeXml stays null.
        /// </summary>
        public void GetSelectedGaugeXml(out string gaugeXml)
        {
            gaugeXml = null;
            try
            {
                XmlNode rootNode = null;
                XmlDocument xmlDoc = new XmlDocument();
                // The declaration is part of InnerXml, so it travels with the returned string and
                // is parsed again by ModifyGaugeInfo on paste.
                XmlDeclaration xmlDec = xmlDoc.CreateXmlDeclaration("1.0","gb2312",null);
                xmlDoc.AppendChild(xmlDec);
                XmlElement xmlRootNode = xmlDoc.CreateElement("", "GaugesInfo", "");
                xmlDoc.AppendChild(xmlRootNode);
                rootNode = xmlRootNode;
                int i = 0;
                System.Collections.ArrayList gaugeList = new System.Collections.ArrayList();
                LayoutTool.GetSelectedGauges(gaugeList);
                foreach(GaugeBase gauge in gaugeList)
                {
                    XmlElement gaugeNode = xmlDoc.CreateElement("Gauge");
                    gaugeNode.SetAttribute("Index",i.ToString());
                    gauge.AddSubGaugeInfoXml(xmlDoc,gaugeNode);
                    rootNode.AppendChild(gaugeNode);
                    i++;
                }
                gaugeXml = xmlDoc.InnerXml;
            }
            catch(Exception error)
            {
                Console.WriteLine("CreateGaugeXml() {0}", error.Message);
                return;
            }
        }

        /// <summary>
        /// Prepares copied gauge XML for insertion into this canvas. Clashing names are replaced
        /// first, then every rectangle is moved around the last mouse-press point. Nothing here
        /// catches errors, so malformed XML or a missing GaugesInfo root throws to the caller.
        /// </summary>
        public void ModifyGaugeInfo(string gaugeXML,out string xmlNew)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(gaugeXML);
            XmlNode rootNode = xmlDoc.SelectSingleNode("GaugesInfo");
            ModifyGaugesName(rootNode);
            ModifyGaugesRect(rootNode);
            xmlNew = xmlDoc.InnerXml;
        }

        private void ModifyGaugesName(XmlNode rootNode)
        {
            // Every child node is expected to carry a Name attribute.
            XmlNodeList gaugeNodes = rootNode.ChildNodes;
            List<string> usedNames = new List<string>();
            foreach (XmlNode gaugeNode in gaugeNodes)
            {
                string oldName = gaugeNode.Attributes["Name"].Value;
                ControlMoudle.GaugeBase ctrl=GetCtrl(oldName);
                string newName = oldName;
                // Only names already used on this canvas or by an earlier pasted gauge are changed.
                if (ctrl != null || usedNames.Contains(oldName))
                {
                    newName = GetAvaliableName(oldName);
                    // GetAvaliableName checks only the canvas, so this loop also steps past names
                    // already given in this paste. Example: with "Meter_1" on the canvas and two
                    // pasted "Meter_1" gauges, the first becomes "Meter_2" and the second goes
                    // "Meter_2" then "Meter_3".
                    while (usedNames.Contains(newName))
                        newName = GetAvaliableName(newName);
                    gaugeNode.Attributes["Name"].Value = newName;
                }
                // Unchanged names are recorded too, so a later duplicate of an untouched name is
                // still caught.
                usedNames.Add(newName);
            }
        }

        /// <summary>
        /// Takes the bounding box of all pasted rectangles and the offset from its centre to
        /// _lastLBDPoint, the last left press on the canvas or on a gauge in client coordinates.
        /// Each gauge is scaled about the centre, then shifted by that offset. Example: box
        /// (100,100,400,200) has centre (300,200); a press at (50,60) gives offsets -250 and -140.
        /// </summary>
        private void ModifyGaugesRect(XmlNode rootNode)
        {
            Rectangle rect = GetGaugesRange(rootNode);
            Point ptCenter = rect.Location;
            // Integer halves, so an odd width or height rounds the centre down by half a pixel.
            ptCenter.Offset(rect.Width / 2, rect.Height / 2);
            int xOffset = _lastLBDPoint.X - ptCenter.X;
            int yOffset = _lastLBDPoint.Y - ptCenter.Y;
            XmlNodeList gaugeNodes = rootNode.ChildNodes;
            foreach (XmlNode gaugeNode in gaugeNodes)
            {
                ModifyGaugeLocal(gaugeNode, xOffset, yOffset, ptCenter);
            }
        }

        /// <summary>
        /// Splits off a trailing "_number" suffix, then counts up from that number until a name not
        /// on the canvas is found. Example: "Meter_3" tries "Meter_4", then "Meter_5"; "Meter" has
        /// no underscore, keeps index -1 and tries "Meter_0" first.
        /// </summary>
        private string GetAvaliableName(string oldName)
        {
            string newName = "";
            string basicName = oldName;
            int index = -1;
            //如果不存在，继续查找
            //获取原始控件索引
            int nPos = oldName.LastIndexOf('_');
            if (nPos != -1)
            {
                string strIndex = oldName.Substring(nPos + 1, oldName.Length - nPos - 1);
                // IsNumeric returns 0, not -1, for a non-numeric suffix, so "A_b" is treated as
                // base "A" with index 0 and its first candidate is "A_1".
                index = IsNumeric(strIndex);
                if (index != -1)
                {
                    basicName = oldName.Substring(0, nPos);
                }
            }
            GaugeBase ctrl = null;
            do
            {
                index++;
                newName = basicName + "_" + index.ToString();
                //如果Key存在，继续查找 
                ctrl = GetCtrl(newName);
            }
            while (ctrl != null);
            return newName;
        }

        /// <summary>
        /// Returns the parsed value, or 0 when the string is null or Convert.ToInt32 throws (empty,
        /// non-numeric or out of int range). A result of 0 therefore cannot tell "0" apart from a
        /// failed parse.
        /// </summary>
        public int IsNumeric(string str)
        {
            int val = 0;
            if (str != null)
            {
                try
                {
                    val = Convert.ToInt32(str);
                }
                catch (System.Exception)
                {
                }
            }
            return val;
        }

        /// <summary>
        /// Unions the rectangles of all child nodes. A node without a Rectangle contributes an
        /// empty rectangle at the origin, which pulls the left and top toward 0. With no children,
        /// the result sits at (int.MaxValue, int.MaxValue) with a size of -int.MaxValue on both
        /// axes.
        /// </summary>
        private Rectangle GetGaugesRange(XmlNode rootNode)
        {
            Rectangle rcRange = new Rectangle(0, 0, 0, 0);
            int minLeft = int.MaxValue;
            int minTop = int.MaxValue;
            int maxRight = 0;
            int maxBottom = 0;
            XmlNodeList gaugeNodes = rootNode.ChildNodes;
            foreach (XmlNode gaugeNode in gaugeNodes)
            {
                Rectangle rcGauge = GetRangeFromXML(gaugeNode);
                minLeft = Math.Min(minLeft, rcGauge.Left);
                minTop = Math.Min(minTop, rcGauge.Top);
                maxRight = Math.Max(maxRight, rcGauge.Right);
                maxBottom = Math.Max(maxBottom, rcGauge.Bottom);
            }
            Point ptLocal = new Point(minLeft, minTop);
            Size size = new Size(maxRight - minLeft, maxBottom - minTop);
            rcRange.Location = ptLocal;
            rcRange.Size = size;
            return rcRange;
        }

        /// <summary>
        /// Reads x, y, width and height from the Rectangle child without any inflation. The result
        /// is assigned only after all four values parse, so a missing node or a bad value yields
        /// the empty rectangle at (0,0).
        /// </summary>
        private Rectangle GetRangeFromXML(XmlNode gaugeNode)
        {
            Rectangle rcRange = new Rectangle();
            //处理表盘位置
            try
            {
                XmlNode recNode = gaugeNode.SelectSingleNode("Rectangle");
                if (recNode != null)
                {
                    Point ptLocal = new Point();
                    ptLocal.X = Convert.ToInt32(recNode.Attributes["x"].Value);
                    ptLocal.Y = Convert.ToInt32(recNode.Attributes["y"].Value);
                    Size size = new Size();
                    size.Width = Convert.ToInt32(recNode.Attributes["width"].Value);
                    size.Height = Convert.ToInt32(recNode.Attributes["height"].Value);
                    rcRange.Location = ptLocal;
                    rcRange.Size = size;
                }
            }
            catch (System.Exception error)
            {
                System.Console.WriteLine("GetRangeFromXML错误 {0}", error.Message);
                return rcRange;
            }
            return rcRange;
        }

        /// <summary>
        /// Rewrites only the node's x and y; width and height are kept. The scale is the grid cell
        /// width over the gauge width plus 20, where 20 is the 10-pixel border on each side that
        /// GetCtrlRectangleFormXML adds and CreateCtrl removes again. Example: GirdWide 200 and
        /// width 180 give rate 1.0, so positions keep their spacing; width 80 gives rate 2.0, so a
        /// gauge 100 px right of the centre ends 200 px right of it before the shift.
        /// </summary>
        private void ModifyGaugeLocal(XmlNode node, int xOffset, int yOffset, Point ptCenter)
        {
            try
            {
                //处理表盘大小
                XmlNode recNode = node.SelectSingleNode("Rectangle");
                // Both values are computed before either attribute is written, so a parse failure
                // leaves the node unchanged and only logs to the console.
                int nGaugeWide = Convert.ToInt32(recNode.Attributes["width"].Value);
                //计算放大比例
                double rate = (double)GirdWide / ((double)nGaugeWide + 20f);
                Point ptLocal = new Point();
                ptLocal.X = Convert.ToInt32(recNode.Attributes["x"].Value);
                ptLocal.Y = Convert.ToInt32(recNode.Attributes["y"].Value);
                Point ptNew = ModifyPointValue(ptLocal, ptCenter, rate); ;
                ptNew.Offset(xOffset, yOffset);
                recNode.Attributes["x"].Value = ptNew.X.ToString();
                recNode.Attributes["y"].Value = ptNew.Y.ToString();
            }
            catch (System.Exception error)
            {
                System.Console.WriteLine("ModifyGaugeLocal错误 {0}", error.Message);
                return;
            }
        }

        /// <summary>
        /// Scales the vector from the centre to the point and truncates toward zero with the int
        /// cast. Example: point (400,250), centre (300,200), rate 1.5 gives offsets 150 and 75, so
        /// the result is (450,275).
        /// </summary>
        private Point ModifyPointValue(Point ptSrc, Point ptCenter, double rate)
        {
            Point ptDes = new Point();
            int xOffset = (int)((ptSrc.X - ptCenter.X) * rate);
            int yOffset = (int)((ptSrc.Y - ptCenter.Y) * rate);
            ptDes.X = ptCenter.X + xOffset;
            ptDes.Y = ptCenter.Y + yOffset;
            return ptDes;
        }
		
		/// <summary>
        /// 鼠标按下处理
        /// </summary>
        private void ReportForm_MouseDown(object sender, MouseEventArgs e)
        {
            //publish to all listener that control panel will be clicked
            _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.ctrlpanel_active, this);

            // Only the left button starts a rubber-band selection; other buttons just announce
            // that this panel became active.
            if (e.Button == MouseButtons.Left)
            {
                //记录按下状态
                _lbuttonDown = true;
                //区域选择时控件无选择
                _selectGauge = null;
                //消除活动控件
                this.ActiveControl = null;
                // Clearing ActiveControl and focusing the form takes keyboard focus away from any
                // gauge control before the band starts.
                this.Focus();
                //记录点下的点
                _lastLBDPoint = e.Location;                
                // Starting _LastCurPos at the press point lets MouseMove ignore events that report
                // no movement.
                _LastCurPos = e.Location;
                // Saved so that ShowSelectRange can move the press point by however far the view
                // scrolls during the drag.
                _posScrollDown = this.AutoScrollPosition;
                //重置控件选择状态
                SelectGaugeCtrl(null, ModifierKeys == Keys.Control);
                //重置区域选择范围
                _rangeForm.Size = new Size(0, 0);
                // The overlay is a separate form shared by every ReportForm; it is shown at zero
                // size and then sized by ShowSelectRange.
                _rangeForm.Show();
            }
        }

        /// <summary>
        /// 鼠标移动处理
        /// </summary>
        private void ReportForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Skips moves that report the same position as the last one.
            if (e.Location == _LastCurPos)
                return;
            if (_lbuttonDown)
            {
                // The form holds mouse capture while the button is down, so positions outside the
                // client area still arrive here and start the scroll timer.
                if (ClientRectangle.Contains(e.Location) == false)
                {
                    timerScroll.Start();
                }
                _LastCurPos = e.Location;
                ShowSelectRange(e.Location);
            }
        }

        /// <summary>
        /// 鼠标释放处理
        /// </summary>
        private void ReportForm_MouseUp(object sender, MouseEventArgs e)
        {
            //区域选择标记还原
            _lbuttonDown = false;
            //滚屏动作停止
            timerScroll.Stop();
            //隐藏选择范围窗口
            _rangeForm.Size = new Size(-10, -10);
            // Focus returns to the MDI parent when there is one, otherwise to this form.
            if (MdiParent != null) MdiParent.Focus();
            else Focus();
            // Commits the toggles the band made while dragging; see ApplyRangeSelect.
            ApplyRangeSelect();
        }

        /// <summary>
        /// 显示框选状态
        /// </summary>
        private void RangeSelectGaugeCtrl(Point ptNewPos, Point posCsrDown)
        {
            // Normalises the two corners into a rectangle with non-negative size, whichever way
            // the drag went.
            Rectangle rcRange = new Rectangle(Math.Min(posCsrDown.X, ptNewPos.X), Math.Min(posCsrDown.Y, ptNewPos.Y)
                , Math.Abs(posCsrDown.X - ptNewPos.X), Math.Abs(posCsrDown.Y - ptNewPos.Y));
            _selRangeList.Clear();
            // A gauge counts as inside when the point half a grid cell right of and below its
            // control's top-left lies in the band.
            foreach (ControlMoudle.GaugeBase gauge in _gaugeList)
            {
                Point ptCenter = gauge.CtrlGauge.Location;
                ptCenter.Offset(GirdWide / 2, GirdWide / 2);
                bool bPtInRect = rcRange.Contains(ptCenter);
                //如果点击在表盘内
                if (bPtInRect && gauge.RangeSelect == false)
                {
                    //如果原始状态为无选择
                    gauge.Select = !gauge.Select;
                    gauge.RangeSelect = true;
                }
                else if (!bPtInRect && gauge.RangeSelect)
                {
                    //如果原始状态为选择
                    gauge.Select = !gauge.Select;
                    gauge.RangeSelect = false;
                }
            }
        }

        /// <summary>
        /// 显示区域选择窗口
        /// </summary>
        private void ShowSelectRange(Point ptNewPos)
        {
            Size size = new Size();
            Point ptLocalNew = new Point();
            Rectangle rcInter = new Rectangle();
            //获取表盘选择框起始坐标
            Point posCsrDown = _lastLBDPoint;
            // AutoScrollPosition is the negated scroll offset, so the difference moves the press
            // point into current client coordinates. Example: a press at (100,100) followed by 50
            // px of downward scrolling gives (0,-50) - (0,0), so the band starts at (100,50).
            if (this.AutoScrollPosition != _posScrollDown)
            {
                posCsrDown.X += this.AutoScrollPosition.X - _posScrollDown.X;
                posCsrDown.Y += this.AutoScrollPosition.Y - _posScrollDown.Y;
            }

            //设置框线显示状态
            SetLineShowStatus(posCsrDown);

            //筛选无效坐标
            FormatPoint(this.ClientRectangle, ref ptNewPos);
            // The hit test uses the unclamped press point, so gauges scrolled out of view above or
            // left of the client area stay inside the band.
            RangeSelectGaugeCtrl(ptNewPos, posCsrDown);
            // Only the drawn overlay is clamped to the visible area.
            FormatPoint(this.ClientRectangle, ref posCsrDown);

            //确定左上角坐标
            ptLocalNew.X = Math.Min(posCsrDown.X, ptNewPos.X);
            ptLocalNew.Y = Math.Min(posCsrDown.Y, ptNewPos.Y);
            //确定选择范围大小
            size.Width = Math.Abs(posCsrDown.X - ptNewPos.X);
            size.Height = Math.Abs(posCsrDown.Y - ptNewPos.Y);

            rcInter.Location = ptLocalNew;
            rcInter.Size = size;
            //坐标转换
            Rectangle screenRect = this.RectangleToScreen(rcInter);
            //设置窗口位置
            _rangeForm.Location = screenRect.Location;
            _rangeForm.Size = screenRect.Size;
        }

        /// <summary>
        /// Clamps into the rectangle, Right and Bottom included. Example: a 542×437 client area
        /// turns (600,-5) into (542,0).
        /// </summary>
        private void FormatPoint(Rectangle rcRange, ref Point pt)
        {
            pt.X = Math.Min(rcRange.Right, pt.X);
            pt.Y = Math.Min(rcRange.Bottom, pt.Y);
            pt.X = Math.Max(rcRange.Left, pt.X);
            pt.Y = Math.Max(rcRange.Top, pt.Y);
        }

        /// <summary>
        /// When the true press point is scrolled off one side, the overlay edge on that side is
        /// only the clamped client border, so that edge's line is hidden and the opposite one is
        /// kept.
        /// </summary>
        private void SetLineShowStatus(Point localPos)
        {
            if (localPos.X < 0)
            {
                _rangeForm.ShowLeftLine = false;
                _rangeForm.ShowRightLine = true;
            }
            else if (localPos.X > ClientRectangle.Right)
            {
                _rangeForm.ShowLeftLine = true;
                _rangeForm.ShowRightLine = false;
            }
            else
            {
                _rangeForm.ShowLeftLine = true;
                _rangeForm.ShowRightLine = true;
            }
            if (localPos.Y < 0)
            {
                _rangeForm.ShowTopLine = false;
                _rangeForm.ShowBottomLine = true;
            }
            else if (localPos.Y > ClientRectangle.Bottom)
            {
                _rangeForm.ShowTopLine = true;
                _rangeForm.ShowBottomLine = false;
            }
            else
            {
                _rangeForm.ShowTopLine = true;
                _rangeForm.ShowBottomLine = true;
            }
        }

        /// <summary>
        /// Each tick scrolls by half of how far the cursor is outside the client area on each axis,
        /// then redraws the band. Example: the cursor at y = 537 with the client bottom at 437
        /// scrolls 50 px down per tick; at x = -40 it scrolls 20 px left.
        /// </summary>
        private void timerScroll_Tick(object sender, EventArgs e)
        {
            //检验是否有需要滚屏状态
            int nNeedScrollCount = 0;
            //获取当前的滚屏位置
            Point point = this.AutoScrollPosition;
            
            //检测x状态
            if (_LastCurPos.X < 0)
            {
                // nNeedScrollCount counts the axes that still need scrolling. An axis already at
                // its limit adds and then removes its count, and the timer stops once the count
                // reaches zero.
                nNeedScrollCount++;
                //已经到达边界的时候，返回
                if (this.AutoScrollPosition.X == 0)
                {
                    nNeedScrollCount--;
                }
                else
                    point.X -= _LastCurPos.X / 2;
            }
            else if (_LastCurPos.X > ClientRectangle.Right)
            {
                nNeedScrollCount++;
                // DisplayRectangle.Right equals ClientRectangle.Right only when the content is
                // scrolled fully right; the same test is used for the bottom below.
                int offsetRight = this.DisplayRectangle.Right - ClientRectangle.Right;
                if (offsetRight == 0)
                {
                    nNeedScrollCount--;
                }
                else
                    point.X -= (_LastCurPos.X - ClientRectangle.Right) / 2;
            }

            //检测y状态
            if (_LastCurPos.Y < 0)
            {
                nNeedScrollCount++;
                //已经到达边界的时候，返回
                if (this.AutoScrollPosition.Y == 0)
                {
                    nNeedScrollCount--;
                }
                else
                    point.Y -= _LastCurPos.Y / 2;
            }
            else if (_LastCurPos.Y > ClientRectangle.Bottom)
            {
                nNeedScrollCount++;
                int offsetBottom = this.DisplayRectangle.Bottom - ClientRectangle.Bottom;
                if (offsetBottom == 0)
                {
                    nNeedScrollCount--;
                }
                else
                    point.Y -= (_LastCurPos.Y - ClientRectangle.Bottom) / 2;
            }

            //滚屏
            VerticalScroll.Value = Math.Max(0, -point.Y);
            HorizontalScroll.Value = Math.Max(0, -point.X);
            //停止timer
            if (nNeedScrollCount <= 0)
            {
                timerScroll.Stop();
            }
            //处理选择控件
            ShowSelectRange(_LastCurPos);
        }

        /// <summary>
        /// 应用范围选择
        /// </summary>
        private void ApplyRangeSelect()
        {
            // Acts only on gauges the band touched. A newly selected one goes through
            // SelectGaugeCtrl with bAlwaysSel so it stays selected instead of toggling. One the
            // band deselected is set to selected and then toggled through the Ctrl path, so it
            // ends unselected while the selection lists and the property view are refreshed.
            foreach (ControlMoudle.GaugeBase gauge in _gaugeList)
            {
                //原始状态为选择，调整后为不选择
                if ((gauge.RangeSelect && gauge.Select))
                {
                    SelectGaugeCtrl(gauge, true, true);
                    gauge.RangeSelect = false;
                }
                else if ((gauge.RangeSelect && gauge.Select == false))
                {
                    gauge.Select = true;
                    SelectGaugeCtrl(gauge, true);
                    gauge.RangeSelect = false;
                }
            }
        }

		/// <summary>
		/// 创建控件
		/// </summary>
		/// <param name="gaugeType">控件类型</param>
        /// <param name="centerPoint">目的点的位置信息（控件中心）</param>
        public void CreateCtrl(string gaugeName, GaugeType gaugeType, System.Drawing.Point centerPoint)
        {
            // The slot index and cell rectangle come from the current layout tool for the given
            // point; PropertyXMLTool builds the default node from them.
            PropertyXMLTool xmlTool = new PropertyXMLTool();

            //根据点的位置信息获取控件的位置索引信息
            int ctrlIndex = LayoutTool.GetPointCtrlIndex(centerPoint);
            //根据点的位置信息获取控件区域
            System.Drawing.Rectangle ctrlRectangle = LayoutTool.GetPointCtrlRectangle(centerPoint);
            
            //创建模版xmlNode
            XmlNode gaugeNode = xmlTool.GetGaugeDefaultProperty(gaugeName, gaugeType, ctrlIndex, ctrlRectangle);

            // Passes true for the redraw flag of InsertCtrlList.
            CreateCtrl(gaugeNode);
        }

        /// <summary>
        /// 创建控件（新建的控件，居中显示）
        /// <param name="gaugeNode">控件模版</param>
        /// </summary>
        public void CreateCtrl(XmlNode gaugeNode)
        {
            CreateCtrl(gaugeNode, true);
        }

		/// <summary>
		/// 创建控件
		/// </summary>
		/// <param name="gaugeNode">控件模版</param> 
        public void CreateCtrl(XmlNode gaugeNode,bool bRedarw)
		{
            int nIndex;
            string strType;
            GaugeType gaugeType;
            Rectangle rcGauge;

            // The node needs Index and Type attributes; a missing attribute throws, as nothing
            // here catches it.
            nIndex = Convert.ToInt32(gaugeNode.Attributes["Index"].Value);
            strType = gaugeNode.Attributes["Type"].Value;
            gaugeType=ConvertTool.NameToGaugeType(strType);
            // Returns the layout cell, which is the XML rectangle grown by 10 on each side; it
            // stays empty when there is no Rectangle child.
            rcGauge = GetCtrlRectangleFormXML(gaugeNode);
            GaugeBase gauge = CreateGauge(gaugeType);
            if (gauge != null)
            {
                Rectangle rcLocal = rcGauge;
                // The XML position is in unscrolled content coordinates, while a child control's
                // Location is in client coordinates, so the current scroll offset is added.
                // Example: x=100, y=50, 180×180 gives cell (90,40,200,200); scrolled 300 down,
                // that becomes (90,-260), then the deflate gives (100,-250,180,180).
                rcLocal.Offset(this.AutoScrollPosition.X, this.AutoScrollPosition.Y);
                rcLocal.Inflate(-10, -10);
                gauge.CreateGauge(gaugeType, rcLocal.Location, rcLocal.Size, gaugeNode);
                // The layout tool receives the unscrolled cell location, not the client one.
                LayoutTool.InsertCtrlList(gauge, rcGauge.Location, bRedarw);
                this.Controls.Add(gauge.CtrlGauge);
                gauge.CtrlGauge.Show();
                _gaugeList.Add(gauge);

                //控件ID
                gauge.GaugeID = ++_gaugeIDIndex ;
                //执行选择控件操作
                _selectGauge = gauge;

                //重设控件菜单
                gauge.CtrlGauge.ContextMenuStrip = gaugeContextMenu;
                SetDataAnsyleXml();
            }
            //publish a event that ctrlpanel selected changed
            _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.ctrlpanel_selectgaugechanged);

            //show selected gauge property
            ArrayList propertyObjList = new ArrayList();
            propertyObjList.Add(gauge.GetPropertyObj());
            _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.showselectedgaugeproperty, propertyObjList);
            //选中新创建的控件（会触发对应控件属性页显示）
            SelectGaugeCtrl(gauge, false);

            //处理数据分析
            string data=gauge.GetPropertyObj().Data;
            // A gauge created with a real data name publishes a modify_property event for Data
            // carrying its current value, so listeners see the binding as if it had just been set.
            if (data.Length > 0&&!data.Equals("<None>"))
            {
                PropertyChangeParam param=new PropertyChangeParam();
                param.newValue = data;
                param.propertyName = "Data";
                param.proObjList = new ArrayList();
                param.proObjList.Add(gauge.GetPropertyObj());
                _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.modify_property, param);
            }
            _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.ctrlpanel_active, this);
        }

        private GaugeBase CreateGauge(GaugeType gaugeType)
        {
            // Tested in order arc, linear, digital, string label; a type in none of these families
            // returns null. Every wrapper is given the panel and a 1.0 factor.
            GaugeBase gauge = null;
            if (GaugeBase.IsArcGauge(gaugeType))
                gauge = new CirclGauge(_ctrlPanelObj,1.0f);
            else if (GaugeBase.IsLinerGauge(gaugeType))
                gauge = new LineGauge(_ctrlPanelObj,1.0f);
            else if (GaugeBase.IsDigitalGauge(gaugeType))
                gauge = new DigitGauge(_ctrlPanelObj,1.0f);
            else if (GaugeBase.IsStringLabel(gaugeType))
                gauge = new StringLabel(_ctrlPanelObj,1.0f);
            return gauge;
        }

        /// <summary>
        /// Gives the layout cell for a gauge: the XML rectangle grown by 10 on each side. Example:
        /// (100,50,180,180) becomes (90,40,200,200). A missing node or a parse error returns an
        /// empty rectangle, since assignment and inflation happen only after all four values are
        /// read.
        /// </summary>
        private Rectangle GetCtrlRectangleFormXML(XmlNode gaugeNode)
        {
            Rectangle rectangle = new Rectangle();
            //处理表盘位置
            try
            {
                XmlNode recNode = gaugeNode.SelectSingleNode("Rectangle");
                if (recNode != null)
                {
                    Point location = new Point();
                    location.X = Convert.ToInt32(recNode.Attributes["x"].Value);
                    location.Y = Convert.ToInt32(recNode.Attributes["y"].Value);
                    Size size = new Size();
                    size.Width = Convert.ToInt32(recNode.Attributes["width"].Value);
                    size.Height = Convert.ToInt32(recNode.Attributes["height"].Value);
                    rectangle.Location = location;
                    rectangle.Size = size;
                    rectangle.Inflate(10, 10);
                }
            }
            catch (System.Exception error)
            {
                System.Console.WriteLine("GetCtrlRectangleFormXML错误 {0}", error.Message);
            }
            return rectangle;
        }

        /// <summary>
        /// 删除当前选中的控件
        /// </summary>
        public void DeleteSelectedCtrl()
        {
            PropertyChangeParam paramObj = new PropertyChangeParam();
            paramObj.proObjList = new ArrayList();
            paramObj.newValue = "";
            paramObj.propertyName = "Data";
            bool bDeleteNotFinish = true;
            // Removing from an ArrayList inside its foreach throws, so each pass removes the first
            // selected gauge, then breaks and restarts. The loop ends after a full pass finds
            // nothing selected.
            while (bDeleteNotFinish)
            {
                bDeleteNotFinish = false;
                foreach (ControlMoudle.GaugeBase gauge in _gaugeList)
                {
                    if (gauge.Select)
                    {
                        // Each removed gauge's property object is collected; the modify_data event
                        // below carries them with Data set to "" so listeners drop their bindings.
                        paramObj.proObjList.Add(gauge.GetPropertyObj());
                        //删除控件
                        this.Controls.Remove(gauge.CtrlGauge);
                        _gaugeList.Remove(gauge);
                        LayoutTool.DeleteCtrl(gauge);
                        bDeleteNotFinish = true;
                        break;
                    }
                }
            }
            //重置滚动条状态
            this.OnSizeChanged(null);
            _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.modify_data, paramObj);
        }

        /// <summary>
        /// Deletes only the first gauge whose caption matches and returns whether one was found.
        /// The modify_data and selection events are published even when nothing matched, with an
        /// empty list.
        /// </summary>
        public bool DeleteCtrl(string gaugeName)
        {
            PropertyChangeParam paramObj = new PropertyChangeParam();
            paramObj.proObjList = new ArrayList();
            paramObj.newValue = "";
            paramObj.propertyName = "Data";
            bool deleted = false;
            foreach (ControlMoudle.GaugeBase gauge in _gaugeList)
            {
                if (gauge.GaugeCaption == gaugeName)
                {
                    paramObj.proObjList.Add(gauge.GetPropertyObj());
                    //删除上次记录数据库数据
                    RemoveDataAnsyleXML(gauge);
                    //删除控件
                    this.Controls.Remove(gauge.CtrlGauge);
                    _gaugeList.Remove(gauge);
                    LayoutTool.DeleteCtrl(gauge);
                    deleted = true;
                    // Leaving the foreach right after Remove avoids continuing an enumeration over
                    // a changed list.
                    break;
                }
            }
            //重置滚动条状态
            this.OnSizeChanged(null);
            _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.modify_data, paramObj);
            _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.ctrlpanel_selectgaugechanged);
            SelectGaugeCtrl(null, true);    // the selection is kept; the property view shows what is left of it
            return deleted;
        }

        /// <summary>
        /// 判断指定的点是否在控件的范围内
        /// </summary>
        public bool PointInGaugeCtrl(Point pt)
        {
            // The point is in screen coordinates; each gauge converts it to its own client space.
            // The first gauge in list (creation) order that contains it is selected alone and
            // scrolled into view.
            foreach (ControlMoudle.GaugeBase gauge in _gaugeList)
            {
                Point ptConvert = gauge.CtrlGauge.PointToClient(pt);
                if (gauge.CtrlGauge.ClientRectangle.Contains(ptConvert))
                {
                    SelectGaugeCtrl(gauge, false);
                    //滚屏，让选择的控件滚动到可视区
                    this.ScrollControlIntoView(gauge.CtrlGauge);
                    return true;
                }
            }
            return false;
        }

        public IChildPanel GetPanel()
        {
            return _ctrlPanelObj;
        }

		/// <summary>
		/// 控件列表
		/// </summary>
        public System.Collections.ArrayList CtrlList
		{
			// Returns the live list, not a copy, so a change made through it changes the form's
			// gauge list.
			get{return _gaugeList;}
		}

        public ArrayList GaugeAutoList
        {
            get { return _autoLayout.GaugeList; }
        }

        public ArrayList GaugeAligGird
        {
            // Elements are row ArrayLists whose cells are gauges or null padding.
            get { return _alignToGird.GaugeList; }
        }

		/// <summary>
		/// 控件大小
		/// </summary>
		public int GirdWide
		{
			get{return nGirdWide;}
			// Every set repositions all gauges through the current layout tool, even when the
			// value is unchanged. The constructor writes nGirdWide directly because the layout
			// tools do not exist yet at that point.
			set
			{
				nGirdWide = value;
				LayoutTool.ResetAllGaugePos(true);
			}
		}

		/// <summary>
		/// 布局类型
		/// </summary>
		public LayoutType LayoutTypeValue
		{
			get{return _layoutType;}
			// Only stores the type. Moving gauges between the two layout lists is done separately
			// by AutoLayoutToAligGirdLayout and AligGirdLayoutToAutoLayout.
			set
			{
				if(_layoutType != value)
				{
					_layoutType = value;
				}
			}
		}

        public RelayoutTool AutoLayout
        {
            get { return _autoLayout; }
        }

        public RelayoutTool AlignToGird
        {
            get { return _alignToGird; }
        }

        private CommandList CmdList
        {
            get { return _ctrlPanelObj.CmdList; }
        }

        private IEventPublisher EventPublisher
        {
            get { return _ctrlPanelObj.EventPublisher; }
        }

        static ReportForm()
        {
            // Runs once, before the first ReportForm is used, so every form instance shares this
            // single overlay window.
            _rangeForm = new SelRangeForm();
        }
		
		public ReportForm(CtrlPanel panel)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Set through the field rather than GirdWide, whose setter would call LayoutTool
			// before the layout tools below exist.
			nGirdWide = 200;
			_gaugeList = new System.Collections.ArrayList();
            _selGaugeList = new ArrayList();
            _selGaugePosList = new ArrayList();
            _gaugeSeqListOld = new ArrayList();
            _gaugeSeqListNew = new ArrayList();
			_OffsetFlag = false;
			_selectGauge = null;
			_gaugeNameIndex = 0;
            _layoutType = LayoutType.LAYOUT_AUTO;
            // Both tools take this form, so they are built only after InitializeComponent has
            // created the form's controls.
            _autoLayout = new AutoLayout(this);
            _alignToGird = new AlignToGirdTool(this);
            _selRangeList = new ArrayList();
            // Assigned last; nothing earlier in the constructor may publish events through the
            // panel.
            _ctrlPanelObj = panel;
		}
        
        /// <summary>
        /// 填充控件数据分析的数据
        /// </summary>
        public void SetDataAnsyleXml()
        {
            if (_selectGauge != null)
            {
            }
        }

        /// <summary>
        /// 移除控件数据分析的数据
        /// </summary>
        /// <param name="gauge"></param>
        public void RemoveDataAnsyleXML(GaugeBase gauge)
        {
            if (gauge != null)
            {
                // Publishes the deletion event with the gauge and an empty string.
                EventPublisher.Publish(_ctrlPanelObj, PublicEventType.modify_aftereffectdata_Del, gauge,"");
            }
        }

        /// <summary>
        /// 获取最新的控件名称
        /// </summary>
        /// <returns>控件名称</returns>
        public string GetNewGaugeName()
        {
            // The counter advances on every attempt, including taken names and the name returned.
            // Repeated calls therefore give distinct names even before any gauge is created.
            // Example: counter 0 with the first two numbered names on the canvas tries both,
            // returns the third and leaves the counter at 3.
            string str = "";
            do
            {
                str = "控件";
                str += _gaugeNameIndex.ToString();
                _gaugeNameIndex++;
                //如果Key存在，继续查找 
            }
            while (GetCtrl(str) != null);
            return str;
        }

        private void ReportForm_Resize(object sender, EventArgs e)
        {
            // Only auto layout reflows on resize; grid layout keeps its columns.
            if (LayoutTypeValue == LayoutType.LAYOUT_AUTO &&
                LayoutTool != null)
            {
                LayoutTool.ResetAllGaugePos(true);
            }
        }


        public void SelectGaugeCtrl(object obj, bool bCtrlDown)
        {
            SelectGaugeCtrl(obj, bCtrlDown, false);
        }

		/// <summary>
		/// 选择控件
		/// </summary>
        public void SelectGaugeCtrl(object obj,bool bCtrlDown,bool bAlwaysSel)
		{
			// obj must be a GaugeBase or null. With Ctrl the gauge toggles, or is forced on when
			// bAlwaysSel is set, and the other gauges are left alone; a null gauge changes
			// nothing. Without Ctrl all gauges are cleared and the given one, if any, is selected.
			ControlMoudle.GaugeBase gauge = (ControlMoudle.GaugeBase)obj;
            //Note!!首先对状态进行设置
			if(bCtrlDown == true)
			{
                if (gauge != null)
                {
                    gauge.Select = bAlwaysSel || !gauge.Select;
                }
			}
			else
			{
                for (int j = 0; j < _gaugeList.Count; j++)
				{
					ControlMoudle.GaugeBase gaugeObj = (ControlMoudle.GaugeBase)_gaugeList[j];
					gaugeObj.Select=false;
				}
                if (gauge != null)
                {
                    gauge.Select = true;
                }
			}
            //调整选择状态
            if (gauge != null && gauge.Select)
			{
                _selectGauge = gauge;
                // Index 0 brings the gauge's control to the front of the z-order.
                this.Controls.SetChildIndex(gauge.CtrlGauge, 0);
            }
            // Rebuilds the selected list and position snapshot that the property view and the drag
            // handlers read.
            UpdateSelGaugeList();

            //首先整理被选择控件
			ArrayList propertyObjList = new ArrayList();
            foreach (ControlMoudle.GaugeBase tmpGauge in _selGaugeList)
			{
                propertyObjList.Add(tmpGauge.GetPropertyObj());
			}

            //显示被选择控件属性
            if (propertyObjList.Count != 0)//如果当前有控件被选择
            {
                gauge = (_selGaugeList[0] as ControlMoudle.GaugeBase);
                //发布消息显示属性
                _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.showselectedgaugeproperty, propertyObjList);
            }
            else
            {
                _selectGauge = null;
                //发布消息隐藏属性
                _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.showselectedgaugeproperty, null);
            }  
		}
        
        /// <summary>
		/// 选择控件
		/// </summary>
		public bool SelectGaugeCtrl(string gaugeCaption)
		{
            // Selects the first gauge with this caption alone and scrolls it into view; returns
            // false when none matches.
            foreach (ControlMoudle.GaugeBase gaugeObj in _gaugeList)
			{
				if(gaugeObj.GaugeCaption == gaugeCaption)
				{
					SelectGaugeCtrl(gaugeObj,false);
                    this.ScrollControlIntoView(gaugeObj.CtrlGauge);
					return true;
				}
			}
			return false;
		}

		/// <summary>
        /// 鼠标点击指定的表盘力之后，对表盘进行的操作
		/// </summary>
		public void ChildCtrl_MouseDown(object obj, MouseEventArgs e)
		{
			// obj must be a GaugeBase. The press point is stored in canvas client coordinates; a
			// later paste centres on it.
			ControlMoudle.GaugeBase gauge = (ControlMoudle.GaugeBase)obj;
			Point point = gauge.CtrlGauge.PointToScreen(e.Location);//获取表盘上面的鼠标点击位置
			_lastLBDPoint = this.PointToClient(point);//获取客户端的当前鼠标点击位置并记录（将表盘坐标转换为客户端坐标）
            //如果该表盘已经被选择（多选状态下，如果鼠标点击处的表盘已经被选择）
            if (gauge.Select)
            {
                UpdateSelGaugeList();
                return;
            }
            this.Controls.SetChildIndex(gauge.CtrlGauge, 0);
            //如果未按ctrl键。或者正在移动控件(如果未移动控件点击鼠标左键,什么也不会发生)
            if (ModifierKeys != Keys.Control && _OffsetFlag == false)
            {
                //选择该表盘
                SelectGaugeCtrl(obj, false);
            }
            // Takes the selection, position and order snapshots before any drag; the MoveCommand
            // on release compares against them.
            UpdateSelGaugeList();
		}

        /// <summary>
        /// 鼠标释放指定的表盘之后，进行的操作
        /// </summary>
        public void ChildCtrl_MouseUp(object obj, MouseEventArgs e)
        {
            ControlMoudle.GaugeBase gauge = (ControlMoudle.GaugeBase)obj;
            // A release without a drag is a click: select alone, or toggle with Ctrl.
            if (_OffsetFlag == false)
            {
                SelectGaugeCtrl(obj, ModifierKeys == Keys.Control);
            }
            else
            {
                //表盘上面的鼠标当前点击位置转化为panel的客户端坐标
                Point point = gauge.CtrlGauge.PointToScreen(e.Location);
                Point pt = this.PointToClient(point);
                // Converts the release point to unscrolled content coordinates for the layout
                // tool.
                pt.Offset(-this.AutoScrollPosition.X, -this.AutoScrollPosition.Y);

                // false makes this the final placement, unlike the preview call with true in
                // ChildCtrl_Offset.
                LayoutTool.RelayoutGaugeCtrls(pt, false);
                SaveGaugeNewLocal(_selGaugeList, _selGaugePosList);
                SaveGaugeSeqList(_gaugeSeqListNew);
                MoveCommand cmd = new MoveCommand(this, _selGaugePosList, _gaugeSeqListOld, _gaugeSeqListNew);
                // The move command is always executed; it is added to the undo list only when the
                // gauge order changed.
                cmd.Exetuce();
                if (!IsSameList(_gaugeSeqListOld, _gaugeSeqListNew))
                {
                    CmdList.AddCommand(cmd);
                }
            }
            // Cleared so that the next press and release is handled as a click.
            _OffsetFlag = false;
        }

		/// <summary>
		/// 表盘移动处理
		/// </summary>
		public void ChildCtrl_Offset(int nxOffset, int nyOffset,Point ptCurrent)
		{
			// Marks the gesture as a drag, which ChildCtrl_MouseDown and ChildCtrl_MouseUp check.
			_OffsetFlag = true;
			Point pt = LayoutTool.GetSelectedAreaRightBottom();
			pt.Offset(nxOffset,nyOffset);
			// Caps rightward and downward motion so the selection's bottom-right corner, shifted
			// by -AutoScrollPosition, stays within the display size less the 10-pixel
			// AutoScrollMargin. Example: width 800 and a corner landing at 800 give an excess of
			// 10, so the move is cut by 10. Leftward and upward motion is not limited here.
			int xOffset = pt.X - this.AutoScrollPosition.X - this.DisplayRectangle.Width + this.AutoScrollMargin.Width;
			int yOffset = pt.Y - this.AutoScrollPosition.Y - this.DisplayRectangle.Height + this.AutoScrollMargin.Height;
			xOffset = xOffset < 0 ? 0 : xOffset;
			yOffset = yOffset < 0 ? 0 : yOffset;
			nxOffset -= xOffset;
			nyOffset -= yOffset;
			LayoutTool.MoveSelectCtrl(nxOffset,nyOffset);
			Point ptCursor = new Point(ptCurrent.X,ptCurrent.Y);
			// ptCurrent is in screen coordinates. After clamping (x from 0, y from minus one cell,
			// both up to the display rectangle), it is moved into unscrolled content coordinates
			// for the preview relayout.
			ptCursor = this.PointToClient(ptCursor);
            ptCursor.X = Math.Max(0, ptCursor.X);
            ptCursor.Y = Math.Max(-GirdWide, ptCursor.Y);
            ptCursor.X = Math.Min(ptCursor.X, this.DisplayRectangle.Right);
            ptCursor.Y = Math.Min(ptCursor.Y, this.DisplayRectangle.Bottom);
            ptCursor.Offset(-this.AutoScrollPosition.X, -this.AutoScrollPosition.Y);

			//先设置区域选择范围
			LayoutTool.RelayoutGaugeCtrls(ptCursor, true);
		}
		
		/// <summary>
		/// 处理控件双击
		/// </summary>
        public void ChildCtrl_DblClick(object obj, EventArgs e)
		{
            // Makes this the current gauge without changing any Select flag, then asks listeners
            // to show its properties at the mouse's screen position.
            ControlMoudle.GaugeBase gauge = (ControlMoudle.GaugeBase)obj;
            _selectGauge = gauge;
            _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.select_gauge, _selectGauge.GetPropertyObj());
            
            _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.display_gaugeproperty, Control.MousePosition);
		}
        
        public bool IsAvaliableCaption(object gaugeSorc,string gaugeCaption)
        {
            // Excluding the gauge itself by reference lets a gauge keep its own caption; the whole
            // list is scanned with no early exit.
            bool bRet = true;
            //检测是否有相同的名称
            foreach (ControlMoudle.GaugeBase tmpGauge in _gaugeList)
            {
                if ((tmpGauge.GaugeCaption == gaugeCaption) && (gaugeSorc != tmpGauge))
                    bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// 获取控件的Xml格式
        /// </summary>
        /// <param name="xmldoc">xml文档</param>
        /// <returns>XmlNode</returns>
        public XmlNode GetGaugeInfoXml(XmlDocument xmldoc)
        {
            // Serialises gauges in layout order. In auto layout Index runs 0 to n-1. In grid
            // layout Index counts every cell, including empty ones, so it equals row × columns +
            // column; with 3 columns the first cell of row 1 has Index 3. The root is not attached
            // to xmldoc, and an exception leaves it holding the gauges written so far.
            XmlElement rootNode = null;
            try
            {
                rootNode = xmldoc.CreateElement("GaugesInfo");
                int i = 0;
                switch(LayoutTypeValue)
                {
                    case LayoutType.LAYOUT_AUTO:
                        {
                            foreach (GaugeBase gauge in GaugeAutoList)
                            {
                                AddSingleGaugeXml(xmldoc, rootNode, gauge, i);
                                i++;
                            }
                            break;
                        }
                    case LayoutType.LAYOUT_ALIGTOGIRD:
                        {
                            foreach (ArrayList gaugeArray in GaugeAligGird)
                            {
                                foreach (GaugeBase gauge in gaugeArray)
                                {
                                    if (gauge != null)
                                        AddSingleGaugeXml(xmldoc, rootNode, gauge, i);
                                    i++;
                                }
                            }
                        }
                        break;
		        }
            }
            catch
            {
                Console.WriteLine("GetGaugeInfoXml错误");
            }
            return rootNode;
        }

        /// <summary>
        /// The node is appended even when the gauge reports failure; the gauge's result is passed
        /// back to the caller.
        /// </summary>
        private bool AddSingleGaugeXml(XmlDocument xmldoc,XmlNode gaugeRootNode, GaugeBase gauge,int index)
        {
            bool bRet = false;
            XmlElement node = xmldoc.CreateElement("Gauge");
            node.SetAttribute("Index", index.ToString());
            bRet = gauge.AddSubGaugeInfoXml(xmldoc, node);
            gaugeRootNode.AppendChild(node);
            return bRet;
        }

        public void ApplyDispalyRectangle(Size displaySize)
        {
            // With AutoScroll, the scrollable area spans all child controls, so the bottom-right
            // label placed at the far corner stretches that area to displaySize; the top-left one
            // pins the origin.
            Point pt = this.lableftTop.Location;
            pt.X = 0;
            pt.Y = 0;
            this.lableftTop.Location = pt;
            pt = this.labRightButtom.Location;
            pt.X = displaySize.Width - this.labRightButtom.Width;
            pt.Y = displaySize.Height - this.labRightButtom.Height;
            this.labRightButtom.Location = pt;
        }

        /// <summary>
        /// Auto layout reports the current display rectangle size. Grid layout reports rows ×
        /// GirdWide by first-row cells × GirdWide, e.g. 4 rows of 3 at 200 give 600×800; an empty
        /// grid gives 0×0.
        /// </summary>
        public Size GetDisplayRectangleSize()
        {
            Size szRet= new Size(0, 0);
            switch (LayoutTypeValue)
            {
                case LayoutType.LAYOUT_AUTO:
                    szRet = this.DisplayRectangle.Size;
                    break;
                case LayoutType.LAYOUT_ALIGTOGIRD:
                    if (GaugeAligGird.Count > 0)
                    {
                        int nHeight = GaugeAligGird.Count;
                        int nWidth = (GaugeAligGird[0] as ArrayList).Count;
                        szRet.Height = nHeight * GirdWide;
                        szRet.Width = nWidth * GirdWide;
                    }
                    break;
            }
            return szRet;
        }

        /// <summary>
        /// 是否含有被选择控件
        /// </summary>
        /// <returns></returns>
        public bool IsHaveSelectedCtrl()
        {
            foreach(ControlMoudle.GaugeBase gauge in _gaugeList)
            {
                if (gauge.Select)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Linear search by caption; the first match wins.
        /// </summary>
        public ControlMoudle.GaugeBase GetCtrl(string gaugeName)
        {
            foreach (ControlMoudle.GaugeBase gauge in _gaugeList)
            {
                if (gauge.GaugeCaption == gaugeName)
                {
                    return gauge;
                }
            }
            return null;
        }

        public ControlMoudle.GaugeBase GetCtrl(int nId)
        {
            foreach (ControlMoudle.GaugeBase gauge in _gaugeList)
            {
                if (gauge.GaugeID==nId)
                {
                    return gauge;
                }
            }
            return null;
        }
		
		/// <summary>
        /// 更新选择控件列表
		/// </summary>
        public void UpdateSelGaugeList( )
		{
            // The order snapshot is taken first so that it shows the layout before any drag. The
            // two selection lists are filled side by side, so entry i of each belongs to the same
            // gauge, which SaveGaugeNewLocal depends on.
            SaveGaugeSeqList(_gaugeSeqListOld);
            _selGaugeList.Clear();
            _selGaugePosList.Clear();
            SelGaugeNamePos selGaugePos;
                foreach (ControlMoudle.GaugeBase gauge in _gaugeList)
            {
                if (gauge != null && gauge.Select)
                {
                    _selGaugeList.Add(gauge);
                    selGaugePos = new SelGaugeNamePos();
                    selGaugePos.gaugeName = gauge.GaugeCaption;
                    selGaugePos.gaugeOldLocal = gauge.CtrlGauge.Location;
                    _selGaugePosList.Add(selGaugePos);
                }
			}
		}

        private bool SaveGaugeNewLocal(ArrayList selGagugeList,ArrayList selGaugePosList)
        {
            int count=selGagugeList.Count;
            // Returns false and records nothing if the two lists differ in length.
            if (count != selGaugePosList.Count)
                return false;
            for (int i = 0; i < count; i++)
            {
                SelGaugeNamePos selGaugePos = (SelGaugeNamePos)selGaugePosList[i];  
                selGaugePos.gaugeNewLocal = (selGagugeList[i] as ControlMoudle.GaugeBase).CtrlGauge.Location;
            }
            return true;
        }

        /// <summary>
        /// Auto layout stores a flat caption list. Grid layout stores one list per row, with "" for
        /// empty cells, so IsSameList detects changes in both order and empty slots.
        /// </summary>
        private void SaveGaugeSeqList(ArrayList gaugeSeqList)
        {
            gaugeSeqList.Clear();
            if (_layoutType == LayoutType.LAYOUT_AUTO)
            {
                for (int i = 0; i < GaugeAutoList.Count; i++)
                {
                    gaugeSeqList.Add((GaugeAutoList[i] as ControlMoudle.GaugeBase).GaugeCaption);
                }
            }
            else if (_layoutType == LayoutType.LAYOUT_ALIGTOGIRD)
            {
                for (int i = 0; i < GaugeAligGird.Count; i++)
                {
                    ArrayList tmpList = new ArrayList();
                    ArrayList list = GaugeAligGird[i] as ArrayList;
                    for (int j = 0; j < list.Count; j++)
                    {
                        GaugeBase gauge = list[j] as ControlMoudle.GaugeBase;
                        if (gauge != null)
                        {
                            tmpList.Add(gauge.GaugeCaption);
                        }
                        else
                        {
                            tmpList.Add("");
                        }
                    }
                    gaugeSeqList.Add(tmpList);
                }
            }
        }

        /// <summary>
        /// The comparison follows the current layout type. The string casts make != compare text
        /// values rather than object references.
        /// </summary>
        private bool IsSameList(ArrayList left,ArrayList right)
        {
            if (left.Count != right.Count)
            {
                return false;
            }
            if (_layoutType == LayoutType.LAYOUT_ALIGTOGIRD)
            {
                for (int i = 0; i < left.Count; i++)
                {
                    ArrayList leftSubList = left[i] as ArrayList;
                    ArrayList rightSubList = right[i] as ArrayList;
                    if (leftSubList != null && rightSubList != null)
                    {
                        if (leftSubList.Count != rightSubList.Count)
                        {
                            return false;
                        }
                        else
                        {
                            for (int j = 0; j < leftSubList.Count; j++)
                            {
                                if ((string)leftSubList[j] != (string)rightSubList[j])
                                    return false;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else if (_layoutType == LayoutType.LAYOUT_AUTO)
            {
                for (int i = 0; i < left.Count; i++)
                {
                    if ((string)left[i] != (string)right[i])
                        return false;
                }
            }
            return true;
        }

        private void timerUpdateData_Tick(object sender, EventArgs e)
        {
            // Each gauge bound to a signal shows the signal's latest value, asked of the protocol dock by name.
            foreach (ControlMoudle.GaugeBase gauge in _gaugeList)
            {
                // Gauges with no Data property, or an empty one, are skipped.
                object dataName = gauge.GetPropertyObj().GetProperty("Data"), dbc = null;
                if (dataName == null || dataName.ToString().Length == 0) continue;
                // The value comes back through dbc; null means no listener answered and the gauge
                // is left as is.
                EventPublisher.Publish(_ctrlPanelObj, PublicEventType.MSG_GETDBCVALUEBYNAME, dataName.ToString(), ref dbc);
                if (dbc == null) continue;
                DataStructEx value = new DataStructEx();
                value.data = ((DbcVariant)dbc).lfValue;
                value.sourdata.strLiteralValue = new char[1];
                gauge.GetPropertyObj().SetValue(value);
            }
        }
        private void ReportForm_Load(object sender, EventArgs e)
        {
            // Polling starts only once the form has loaded.
            timerUpdateData.Start();
        }

        private void MenuItemProperty_Click(object sender, EventArgs e)
        {
            foreach (ControlMoudle.GaugeBase gauge in _gaugeList)
            {
                // SourceControl is the gauge control the menu was opened on.
                if (gauge.CtrlGauge == gaugeContextMenu.SourceControl)
                {
                    SelectGaugeCtrl(gauge, ModifierKeys == Keys.Control);
                    _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.show_gaugeproperty, gauge.GetPropertyObj());
                    break;
                }
            }
        }

        private void MenuItemShowLine_Click(object sender, EventArgs e)
        {
            //子菜单个数不等于0，是父亲菜单返回
            if(MenuItemShowLine.DropDownItems.Count>0)
            {
                return;
            }
            object obj = "";
            // obj is filled through the reference by a listener; `as string` gives null when no
            // string comes back.
            _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.GetSelCurve, ref obj);
            _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.modify_data_HMIDlg, obj as string, _selGaugeDataName);
        }

        public Point GetSpacePos()
        {
            return LayoutTool.GetSpacePos();
        }

        public void PublishUpdateProperty()
        {
            _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.update_gaugeproperty);
        }

        /// <summary>
        /// 显示控件上下文菜单
        /// </summary>
        private void gaugeContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //显示菜单找到指定的控件
            foreach (ControlMoudle.GaugeBase gauge in _gaugeList)
            {
                if (gauge.CtrlGauge == gaugeContextMenu.SourceControl)
                {
                    // Remembers the data name that both show-line handlers send; the item is
                    // disabled when the value is "<None>".
                    _selGaugeDataName = gauge.GetPropertyObj().Data;
                    if (_selGaugeDataName != "<None>")
                    {
                        MenuItemShowLine.Enabled = true;
                    }
                    else
                    {
                        MenuItemShowLine.Enabled = false;
                    }
                    //清空现有的显示选项
                    //注意：自菜单的个数也是0
                    MenuItemShowLine.DropDownItems.Clear();
                    List<string> lstHMIFileName = new List<string>();
                    object obj = lstHMIFileName;
                    // The list is passed as an object by reference and filled by a listener; the
                    // item either acts directly or shows one submenu entry per page name.
                    _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.HMIPageListWhithoutCurHMIPage, ref obj);
                    if (lstHMIFileName.Count == 0)
                    {
                        MenuItemShowLine.Text = "显示数据曲线";
                    }
                    else
                    {
                        MenuItemShowLine.Text = "显示数据曲线到";
                        foreach (string name in lstHMIFileName)
                        {
                            ToolStripItem pageItem = MenuItemShowLine.DropDownItems.Add(name);
                            pageItem.Click+=new EventHandler(Menuitem_Click);
                        }
                    }
                    break;
                }
            }
        }

        private void Menuitem_Click(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            // The entry text is the page name the data is sent to.
            _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.modify_data_HMIDlg, item.Text, _selGaugeDataName);
        }

        private void ReportForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops polling, then publishes a modify_data event with Data "" for every gauge, the
            // same shape DeleteSelectedCtrl uses, so listeners drop the bindings.
            timerUpdateData.Stop();
            _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.ctrlpanel_selectgaugechanged);
            PropertyChangeParam param = new PropertyChangeParam();
            param.propertyName = "Data";
            param.newValue = "";
            param.proObjList = new ArrayList();
            foreach (ControlMoudle.GaugeBase gauge in _gaugeList)
            {
                param.proObjList.Add(gauge.GetPropertyObj());
            }
            _ctrlPanelObj.EventPublisher.Publish(_ctrlPanelObj, PublicEventType.modify_data, param);
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lableftTop = new System.Windows.Forms.Label();
            this.labRightButtom = new System.Windows.Forms.Label();
            this.timerUpdateData = new System.Windows.Forms.Timer(this.components);
            this.gaugeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemShowLine = new System.Windows.Forms.ToolStripMenuItem();
            this.timerScroll = new System.Windows.Forms.Timer(this.components);
            this.labelScrollPos = new System.Windows.Forms.Label();
            this.gaugeContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // lableftTop
            // 
            this.lableftTop.AutoSize = true;
            this.lableftTop.Location = new System.Drawing.Point(15, 2);
            this.lableftTop.Name = "lableftTop";
            this.lableftTop.Size = new System.Drawing.Size(0, 14);
            this.lableftTop.TabIndex = 0;
            // 
            // labRightButtom
            // 
            this.labRightButtom.AutoSize = true;
            this.labRightButtom.Location = new System.Drawing.Point(15, 34);
            this.labRightButtom.Name = "labRightButtom";
            this.labRightButtom.Size = new System.Drawing.Size(0, 14);
            this.labRightButtom.TabIndex = 0;
            // 
            // timerUpdateData
            // 
            this.timerUpdateData.Interval = 50;
            this.timerUpdateData.Tick += new System.EventHandler(this.timerUpdateData_Tick);
            // 
            // gaugeContextMenu
            // 
            this.gaugeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemProperty,
            this.MenuItemShowLine});
            this.gaugeContextMenu.Name = "gaugeContextMenu";
            this.gaugeContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.gaugeContextMenu.Size = new System.Drawing.Size(131, 48);
            this.gaugeContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.gaugeContextMenu_Opening);
            // 
            // MenuItemProperty
            // 
            this.MenuItemProperty.Name = "MenuItemProperty";
            this.MenuItemProperty.Size = new System.Drawing.Size(130, 22);
            this.MenuItemProperty.Text = "属性";
            this.MenuItemProperty.Click += new System.EventHandler(this.MenuItemProperty_Click);
            // 
            // MenuItemShowLine
            // 
            this.MenuItemShowLine.Name = "MenuItemShowLine";
            this.MenuItemShowLine.Size = new System.Drawing.Size(130, 22);
            this.MenuItemShowLine.Text = "显示曲线到";
            this.MenuItemShowLine.Click += new System.EventHandler(this.MenuItemShowLine_Click);
            // 
            // timerScroll
            // 
            this.timerScroll.Tick += new System.EventHandler(this.timerScroll_Tick);
            // 
            // labelScrollPos
            // 
            this.labelScrollPos.AutoSize = true;
            this.labelScrollPos.Location = new System.Drawing.Point(59, 125);
            this.labelScrollPos.Name = "labelScrollPos";
            this.labelScrollPos.Size = new System.Drawing.Size(0, 14);
            this.labelScrollPos.TabIndex = 1;
            // 
            // ReportForm
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.ClientSize = new System.Drawing.Size(542, 437);
            this.Controls.Add(this.labelScrollPos);
            this.Controls.Add(this.labRightButtom);
            this.Controls.Add(this.lableftTop);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ReportForm";
            this.Text = "控件视图";
            this.Load += new System.EventHandler(this.ReportForm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ReportForm_MouseUp);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReportForm_FormClosed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReportForm_MouseDown);
            this.Resize += new System.EventHandler(this.ReportForm_Resize);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ReportForm_MouseMove);
            this.gaugeContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public bool IsSelectedCtrl()
        {
            return IsHaveSelectedCtrl();
        }

        public bool CanUndo()
        {
            // Undo and redo state lives in the panel's command list, where ChildCtrl_MouseUp
            // records MoveCommands.
            return _ctrlPanelObj.CmdList.CanUndo();
        }

        public bool CanRedo()
        {
            return _ctrlPanelObj.CmdList.CanRedo();
        }

        public int GetLayoutType()
        {
            // Exposes the enum as its underlying int value.
            return (int)LayoutTypeValue;
        }

        public int GetGirdWide()
        {
            return this.GirdWide;
        }


        //AppliChildForm
        public bool CanPaste()
        {
            // Reports whether the panel's clipboard holds something readable.
            return _ctrlPanelObj.ClipBoard.IsCanRead();
        }
    }
}
