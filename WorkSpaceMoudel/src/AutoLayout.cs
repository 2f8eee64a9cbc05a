/*
 * Arranges gauge controls in an automatic grid where the order of _gaugeList alone decides each
 * gauge's cell, filling rows of square cells GirdWide pixels wide from left to right across the
 * form. GetPointCtrlIndex turns a cursor point into a list slot, and GetCtrlPos turns a slot back
 * into a cell rectangle. Insertion and drag-reordering change only the list order.
 * ResetAllGaugePos then moves each control to the cell of its index and repositions the two range
 * labels.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ControlMoudle;

namespace WorkSpaceMoudel
{
    public class SelGaugeNamePos
    {
        public GaugeBase gauge;
        public string gaugeName;
        public Point gaugeOldLocal;
        public Point gaugeNewLocal;
    }

    class AutoLayout : RelayoutTool
    {
        public AutoLayout(ReportForm formReport) : base(formReport)
        {
        }

        #region 外部调用的函数

        public override void InsertCtrlList(GaugeBase gauge, Point ptCenter, bool bRedraw)
        {
            // The index is clamped to 0..Count because ArrayList.Insert throws outside that range;
            // Count appends at the end.
            int nIndex = GetPointCtrlIndex(ptCenter);
            nIndex = Math.Max(nIndex, 0);
            nIndex = Math.Min(nIndex, _gaugeList.Count);
            _gaugeList.Insert(nIndex, gauge);
            if (bRedraw) ResetAllGaugePos(true);
        }

        public override int GetPointCtrlIndex(Point ptCursor)
        {
            // 根据鼠标距离最近的间隔进行计算
            Point ptNew = ptCursor;
            int nRow = ptNew.Y / _formReport.GirdWide;
            int nCol = ptNew.X / _formReport.GirdWide;

            int nIndex = _formReport.Size.Width / _formReport.GirdWide * nRow + nCol;
            // Past the middle of a cell, the slot after it is chosen. Example: GirdWide 100 and
            // form width 450 give 4 columns, counted as GetCtrlPos counts them. Point (260,130) is
            // row 1, column 2, index 6, and 60 > 50 makes it 7. Only X decides this.
            if (ptNew.X % _formReport.GirdWide > _formReport.GirdWide / 2) nIndex++;
            // Every point past the last gauge resolves to Count, the empty slot after it.
            if (nIndex > _gaugeList.Count) nIndex = _gaugeList.Count;

            return nIndex;
        }

        public override Rectangle GetPointCtrlRectangle(Point ptCursor)
        {
            Rectangle rtPos = new Rectangle();

            int nIndex = GetPointCtrlIndex(ptCursor);
            rtPos = GetCtrlPos(nIndex);
            return rtPos;
        }

        public override void RelayoutGaugeCtrls(Point ptCursor, bool bMouseMove)
        {
            // While the mouse is moving, showSelected is false, so selected gauges keep their
            // dragged location and only the others close up around the new slot; on release every
            // gauge snaps to its cell.
            int nNewPos = GetPointCtrlIndex(ptCursor);

            ModifyCtrlListSeq(nNewPos);
            ResetAllGaugePos(!bMouseMove);
        }

        public override void ResetAllGaugePos(bool showSelected)
        {
            for (int i = 0; i < _gaugeList.Count; i++)
            {
                GaugeBase gauge = _gaugeList[i] as GaugeBase;
                if (gauge != null)
                {
                    if (!gauge.Select || showSelected)
                    {
                        Rectangle rtView = GetCtrlPos(i);
                        // AutoScrollPosition is negative once the form is scrolled, so this turns
                        // the content position of the cell into client coordinates.
                        rtView.Offset(_formReport.AutoScrollPosition.X, _formReport.AutoScrollPosition.Y);
                        gauge.CtrlGauge.Location = rtView.Location;
                        gauge.CtrlGauge.Size = rtView.Size;
                    }
                }
            }

            SetRangeTipPos();
        }

        public override Rectangle GetCtrlPos(int nIndex)
        {
            Point ptPos = new Point(0, 0);
            // Controls are 20 pixels smaller than a cell, leaving a gap, and nCol is held at 1 or
            // more. Example: GirdWide 100 and width 450 give 4 columns, so index 6 is row 1,
            // column 2, at (200 + nSpaceWide, 100 + nSpaceWide), 80 by 80.
            Size szPos = new Size(_formReport.GirdWide - 20, _formReport.GirdWide - 20);

            int nCol = (_formReport.Size.Width / _formReport.GirdWide);
            if (nCol < 1) nCol = 1;
            int nRow = (int)decimal.Floor((decimal)nIndex / nCol);
            ptPos.X = ((nIndex % nCol) * _formReport.GirdWide) + nSpaceWide;
            ptPos.Y = (nRow * _formReport.GirdWide) + nSpaceWide;
            return new Rectangle(ptPos, szPos);
        }

        public override void GetSelectedGauges(ArrayList selList)
        {
            // Selected gauges are appended in list order; selList is not cleared first.
            foreach (GaugeBase gauge in _gaugeList)
            {
                if (gauge.Select) selList.Add(gauge);
            }
        }

        public override void SetRangeTipPos()
        {
            // The top-left label sits on the first cell, and the bottom-right label fits inside
            // the lower-right corner of the last gauge's cell.
            Rectangle rtBegin = GetCtrlPos(0);
            Rectangle rtEnd;
            rtBegin.Offset(_formReport.AutoScrollPosition.X, _formReport.AutoScrollPosition.Y);
            rtEnd = GetCtrlPos(_gaugeList.Count - 1);
            rtEnd.Offset(_formReport.AutoScrollPosition.X, _formReport.AutoScrollPosition.Y);

            _formReport.lableftTop.Location = rtBegin.Location;
            _formReport.labRightButtom.Location = new Point(rtEnd.Right - _formReport.labRightButtom.Width,
                                                    rtEnd.Bottom - _formReport.labRightButtom.Height);
        }

        /// <summary>
        /// 往X，Y方向移动选中的指针，用于键盘控制
        /// </summary>
        /// <param name="xOffset"></param>
        /// <param name="yOffset"></param>
        public override void MoveSelectCtrl(int xOffset, int yOffset)
        {
            // Only control locations change, not list order, so the next ResetAllGaugePos returns
            // these gauges to their cells.
            foreach (GaugeBase gauge in _gaugeList)
            {
                if (gauge.Select)
                {
                    Point pt=gauge.CtrlGauge.Location;
                    pt.Offset(xOffset, yOffset);
                    gauge.CtrlGauge.Location = pt;
                }
            }
        }


        public override Point GetSelectedAreaRightBottom()
        {
            // With nothing selected, both coordinates come back as Int32.MinValue.
            Point ptRightBottom = new Point(Int32.MinValue, Int32.MinValue);
            foreach (GaugeBase gauge in _gaugeList)
            {
                if (gauge.Select)
                {
                    ptRightBottom.X = Math.Max(ptRightBottom.X, gauge.CtrlGauge.Location.X + gauge.CtrlGauge.Size.Width);
                    ptRightBottom.Y = Math.Max(ptRightBottom.Y, gauge.CtrlGauge.Location.Y + gauge.CtrlGauge.Size.Height);
                }
            }

            return ptRightBottom;
        } 

        public override void DeleteCtrl(GaugeBase ctrl)
        {
            _gaugeList.Remove(ctrl);
        }

        public override void DeleteCtrl(string gaugeName)
        {
            // Only the first gauge with a matching caption is removed; the break matters because
            // the ArrayList enumerator throws if it advances after the list changed.
            foreach (GaugeBase gauge in _gaugeList)
            {
                if (gauge.GaugeCaption == gaugeName)
                {
                    _gaugeList.Remove(gauge);
                    break;
                }
            }
        }
        #endregion

        #region 内部公共函数
        private void ModifyCtrlListSeq(int nNewPos)
        {
            ArrayList tmpList = new ArrayList();
            bool bFound = true;

            // Each pass removes one selected gauge and rescans, since removal shifts later
            // indices; removing one before the target pulls the target back so it keeps the same
            // neighbour.
            while (bFound)
            {
                bFound = false;
                int nCount = _gaugeList.Count;
                for (int i = 0; i < nCount; i++)
                {
                    if (((GaugeBase)_gaugeList[i]).Select)
                    {
                        tmpList.Add(_gaugeList[i]);
                        _gaugeList.RemoveAt(i);
                        if (i < nNewPos) nNewPos--;
                        bFound = true;
                        break;
                    }
                }
            }

            if (nNewPos < 0) nNewPos = 0;
            // Inserting in reverse at one index keeps the block in original order. Example:
            // A,B*,C,D*,E with target 4 becomes target 2 over A,C,E, then A,C,B,D,E.
            for (int i = tmpList.Count - 1; i >= 0; i--)
            {
                _gaugeList.Insert(nNewPos, tmpList[i]);
            }
            tmpList.Clear();
        }

        #endregion
        /// <summary>
        /// 得到新的粘贴位置
        /// </summary>
        /// <param name="oldPos"></param>
        /// <param name="OldDisplaySize"></param>
        /// <returns></returns>
        public override Point GetNewCursorPos(Point oldPos, Size OldDisplaySize)
        {
            Point ptNew = oldPos;
            if (_formReport.LayoutTypeValue != LayoutType.LAYOUT_AUTO) return ptNew;
            
            Rectangle rtDisplay = this._formReport.DisplayRectangle;
            // Outside auto layout, or when the width changed by at most one cell, the pasted point
            // is kept.
            if (Math.Abs(rtDisplay.Width - OldDisplaySize.Width) <= _formReport.GirdWide)
            {
                return oldPos;
            }
            
            // 根据鼠标距离最近的间隔进行计算
            int nRow = oldPos.Y / _formReport.GirdWide;
            int nCol = oldPos.X / _formReport.GirdWide;
            // The slot index uses the old width's column count, then is laid out with the new
            // count, keeping the offset inside the cell. Example: GirdWide 100, width 400 to 250:
            // (130,120) is index 5, which becomes (130,220).
            int nIndex = OldDisplaySize.Width / _formReport.GirdWide * nRow + nCol;

            Rectangle rt = this._formReport.DisplayRectangle;
            int nNewDisCol = rt.Width / _formReport.GirdWide;
            if (nNewDisCol < 1) nNewDisCol = 1;
            int nNewYCount = this._formReport.DisplayRectangle.Height / _formReport.GirdWide;
            
            nRow = nIndex / nNewDisCol;
            nCol = nIndex % nNewDisCol;

            int nXNew = _formReport.GirdWide * nCol + oldPos.X % _formReport.GirdWide;
            int nYNew = _formReport.GirdWide * nRow + oldPos.Y % _formReport.GirdWide;

            ptNew.X = nXNew;
            ptNew.Y = nYNew;
            return ptNew;
        }

        /// <summary>
        /// 得到末尾空位的位置
        /// </summary>
        /// <returns></returns>
        public override Point GetSpacePos()
        {
            Point ptPos = new Point();
            // The cell at index Count is the first empty one after the last gauge, moved by scroll
            // and 10 pixels inward.
            ptPos = this.GetCtrlPos(_gaugeList.Count).Location;
            ptPos.Offset(_formReport.AutoScrollPosition.X + 10, _formReport.AutoScrollPosition.Y + 10);
            return ptPos;
        }
    }
}
