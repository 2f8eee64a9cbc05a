/*
 * Keeps gauges in a two-dimensional grid and positions their controls on a ReportForm in
 * fixed-size cells. _gaugeList is an ArrayList of row ArrayLists holding GaugeBase or null, and
 * row 0's length is used as the width of every row. RelayoutTool declares the layout operations
 * with empty defaults, and AlignToGirdTool implements them. Inserting or dropping a gauge maps its
 * point to a cell, grows the grid at any side and shifts occupants right. ResetAllGaugePos then
 * trims empty border rows and columns, gives each gauge its cell rectangle offset by the scroll
 * position, and moves the range labels.
 */
using System;
using System.Drawing;
using System.Collections;
using ControlMoudle;

namespace WorkSpaceMoudel
{
	//仪表重画管理类
	internal class RelayoutTool
	{
		protected ReportForm _formReport;					// 父组件句柄
		protected ArrayList _gaugeList;						// 各个控件链表
		/// <summary>
		/// Inset in pixels between a cell edge and its gauge; GetCtrlPos uses it with a size of
		/// GirdWide minus 20, so a gauge is inset 10 on each side.
		/// </summary>
		protected int nSpaceWide;									// 各仪表显示区域与理论显示区域的差值

		public RelayoutTool(ReportForm formReport)
		{
			_formReport = formReport;
			_gaugeList = new ArrayList();
			nSpaceWide = 10;
		}

		//获取仪表显示列表
		public ArrayList GaugeList
		{
			get {return _gaugeList;}
		}

		//将一新仪表放入该链表中
		public virtual void InsertCtrlList(GaugeBase gauge, Point ptCenter, bool bRedraw)
		{
		}
		
		//根据所指坐标获取相应的标号
		public virtual int GetPointCtrlIndex(Point ptCursor)
		{
			return 0;
		}

		//根据所指坐标，获取标号范围
		public virtual Rectangle GetPointCtrlRectangle(Point ptCursor)
		{
			return new Rectangle();
		}

		//根据点坐标来重画所有的仪表位置
		public virtual void RelayoutGaugeCtrls(Point ptCursor, bool bMouseMove)
		{
		}

		//根据仪表排列情况，重新排列(ture)全部/(false)未选中的仪表,并计算其所在的Page
		public virtual void ResetAllGaugePos(bool showSelected)
		{
		}

		//根据仪表索引值，返回坐标值
		public virtual Rectangle GetCtrlPos(int nIndex)
		{
			return new Rectangle();
		}

		//设置工作区的尾部序号
		public virtual void SetRangeTipPos()
		{
		}

		//将在选择区的仪表，向某方向移动
		public virtual void MoveSelectCtrl(int xOffset, int yOffset)
		{
		}

		//获取已选择区域的右下角坐标(在AutoScroll状态下的坐标)
		public virtual Point GetSelectedAreaRightBottom()
		{
			return new Point();
		}

		//从链表中删除指定仪表
		public virtual void DeleteCtrl(GaugeBase ctrl)
		{
		}

		// 删除名称为gaugeName的仪表
		public virtual void DeleteCtrl( string gaugeName )
		{
		}

		//获取已选择的仪表列表
		public virtual void GetSelectedGauges(ArrayList selList)
		{
		}

		//获取仪表名称串
		public virtual ArrayList GetGaugeNameList()
		{
			return null;
		}

		//设置已获取当前串
		public virtual void ApplayGaugeNameList(ArrayList nameGird)
		{
		}

		//窗口大小改变时,修改滚动条之前,获取新的滚动条位置
		public virtual Point GetNewCursorPos(Point oldPos, Size OldDisplaySize)
		{
			return oldPos;
		}

		//获取自动布局的开始坐标
		public virtual Point GetSpacePos()
		{
			return new Point();
		}
	}

	//按网格布局管理器
	internal class AlignToGirdTool : RelayoutTool
	{
		/// <summary>
		/// Count of rows inserted at the top since the last reset; ModifyCtrlGirdList adds it to
		/// computed rows so later inserts still land in the right row after the grid has grown
		/// upward.
		/// </summary>
		private int _topLineAdded;       // 将表格扩充到最左边时,列表的顶部进行扩展的行数
		private int _leftColumnAdded;	// 将表格扩充到最左边时,列表的左边进行扩展的列数

		public AlignToGirdTool(ReportForm formReport)
			: base(formReport)
		{
			_topLineAdded = 0;
			_leftColumnAdded = 0;
		}

		//插入一新仪表，并进行重画
		public override void InsertCtrlList(GaugeBase gauge, Point ptCenter, bool bRedraw)
		{
			try
			{                
				Rectangle rcReal = new Rectangle();
				// Shifting by half a cell before the floor division in ModifyCtrlGirdList rounds
				// to the nearest cell instead of truncating; the rectangle keeps zero size because
				// only its location is used.
				ptCenter.Offset(_formReport.GirdWide / 2, _formReport.GirdWide / 2);
				rcReal.Location = ptCenter;
				ModifyCtrlGirdList(gauge, rcReal);  //插入列表项
			}
			catch (Exception ex)
			{
				// An exception is only logged, and the redraw below still runs.
				Console.WriteLine("InsertCtrlListWhenGird错误 {0}", ex.Message);
			}
			if (bRedraw)
			{
                // The grid is about to be trimmed and repositioned from scratch, so the top and
                // left growth counters no longer apply.
                _topLineAdded = 0;
                _leftColumnAdded = 0;
				ResetAllGaugePos(true);				//计算Page布局
			}
		}

		//根据所指坐标获取相应的标号
		public override int GetPointCtrlIndex(Point ptCursor)
		{
			int nIndex = 0;
			int nRow = 0;
			int nCol = 0;
			nIndex = GetPointIndex(ptCursor, out nRow, out nCol);
			return nIndex;
		}

		//根据所指坐标，获取标号范围
		public override Rectangle GetPointCtrlRectangle(Point ptCursor)
		{
			Rectangle rcRange = new Rectangle();
			rcRange = GetPointRect(ptCursor);
			rcRange.Inflate(-10, -10);
			return rcRange;
		}

		//根据点坐标来重画所有的仪表位置
		public override void RelayoutGaugeCtrls(Point ptCursor, bool bMouseMove)
		{
			// Nothing is done while dragging; selected gauges are regridded only when the move
			// ends.
			if (bMouseMove)
			{
				return;
			}
			//将已选择的仪表列表生成.
			ArrayList selectList = new ArrayList();
			// This also nulls the selected gauges' cells, so reinserting them cannot leave stale
			// copies or shift into their own old positions.
			GetAllSelectedGauge(selectList);

			//按位置修改仪表管理数据结构及显示的位置.
			foreach (GaugeBase ctrl in selectList)
			{
                //全按坐标布局
                Point ptTopLeft = ctrl.CtrlGauge.Location;
                // The gauge's centre, not its corner, picks the cell it goes into.
                ptTopLeft.Offset(ctrl.CtrlGauge.Width / 2, ctrl.CtrlGauge.Height / 2);
                ModifyCtrlGirdList(ctrl, new Rectangle(ptTopLeft, ctrl.CtrlGauge.Size));
			}

			//计算Page布局
			_topLineAdded = 0;
			_leftColumnAdded = 0;
			ResetAllGaugePos(true);
		}

		//根据参数_GaugeList和参数bSelected将所有控件在屏幕上重新排列并计算分页情况
		public override void ResetAllGaugePos(bool showSelected)
		{
			if ( showSelected )
			{
				// Trimming happens only on a full relayout; with false the grid shape is left
				// alone and selected gauges stay where they were dragged.
				ClearGirdRange();            //用于清除四周的仪表为null的层
			}

			//遍历每个列表的每项,并计算其坐标位置.
			int index = -1;

            foreach (ArrayList gaugeRow in _gaugeList)
			{
				foreach (GaugeBase ctrl in gaugeRow)
				{
					// index counts empty cells too, so it stays the row-major position GetCtrlPos
					// expects.
					index++;
					if (ctrl != null)
					{
						if (!ctrl.Select || showSelected)
						{
							Rectangle rcCtrl = GetCtrlPos(index);
							// AutoScrollPosition is zero or negative when scrolled, so adding it
							// converts grid content coordinates to client coordinates.
							rcCtrl.Offset(_formReport.AutoScrollPosition.X, _formReport.AutoScrollPosition.Y);
							ctrl.CtrlGauge.Location = rcCtrl.Location;
							ctrl.CtrlGauge.Size = rcCtrl.Size;
						}
					}
				}
			}
			SetRangeTipPos();               // 设置工作区尾部序号坐标.
		}

		//根据索引获取仪表的位置坐标
		public override Rectangle GetCtrlPos(int nIndex)
		{
			if (_gaugeList.Count == 0 || nIndex < 0)
			{
				return new Rectangle();
			}
			Point pt = new Point(0, 0);
			Size sz = new Size(_formReport.GirdWide - 20, _formReport.GirdWide - 20);
			// Row 0's length is the width for every row. With GirdWide 100 and 5 columns, index 7
			// gives column 2, row 1, location (210, 110) and size 80x80.
			int lineWide = (_gaugeList[0] as ArrayList).Count;
			int column = nIndex % lineWide;
			int row = nIndex / lineWide;
			pt.X = column * _formReport.GirdWide + nSpaceWide;
			pt.Y = row * _formReport.GirdWide + nSpaceWide;
			return new Rectangle(pt, sz);
		}

		//设置工作区首尾标记的位置
		public override void SetRangeTipPos()
		{
			int lineWide = 0;
			if ( _gaugeList.Count == 0 )
			{
				return;
			}
			lineWide = (_gaugeList[0] as ArrayList).Count;
			Point pt = _formReport.lableftTop.Location;
			pt.X = _formReport.AutoScrollPosition.X;
			pt.Y = _formReport.AutoScrollPosition.Y;
			_formReport.lableftTop.Location = pt;
			pt = _formReport.labRightButtom.Location;
			// The bottom-right label is placed so its own bottom-right corner meets the grid's far
			// corner; with 4 columns, 3 rows, GirdWide 100, no scroll and a 20x12 label it lands
			// at (380, 288).
			pt.X = lineWide * _formReport.GirdWide + _formReport.AutoScrollPosition.X - _formReport.labRightButtom.Width;
			pt.Y = _gaugeList.Count * _formReport.GirdWide + _formReport.AutoScrollPosition.Y - _formReport.labRightButtom.Height;
			_formReport.labRightButtom.Location = pt;
		}

		//将在选择区的组件，根据鼠标的位置向某方向移动
		public override void MoveSelectCtrl(int xOffset, int yOffset)
		{
			//遍历每个列表的每项
			foreach (ArrayList gaugeRow in _gaugeList)
			{
				// Only control locations move; grid cells are not updated until RelayoutGaugeCtrls
				// runs.
				foreach (GaugeBase ctrl in gaugeRow)
				{
					if (ctrl != null && ctrl.Select)
					{
						Point pt = ctrl.CtrlGauge.Location;
						pt.Offset(xOffset, yOffset);
						ctrl.CtrlGauge.Location = pt;
					}
				}
			}
		}

		//获取已选择区域的右下角坐标(在AutoScroll状态下的坐标)
		public override Point GetSelectedAreaRightBottom()
		{
			// If no gauge is selected, the result stays (int.MinValue, int.MinValue).
			Point ptRightButtom = new Point(int.MinValue, int.MinValue);

			//将已选择的仪表的右下坐标点求出.
			foreach (ArrayList gaugeRow in _gaugeList)
			{
				foreach (GaugeBase ctrl in gaugeRow)
				{
					if (ctrl != null && ctrl.Select)
					{
						ptRightButtom.X = Math.Max(ptRightButtom.X, ctrl.CtrlGauge.Location.X + ctrl.CtrlGauge.Size.Width);
						ptRightButtom.Y = Math.Max(ptRightButtom.Y, ctrl.CtrlGauge.Location.Y + ctrl.CtrlGauge.Size.Height);
					}
				}
			}
			return ptRightButtom;
		}

		//从链表中删除指定仪表
		public override void DeleteCtrl(GaugeBase ctrl)
		{
			foreach (ArrayList liCtrl in _gaugeList)
			{
				int nIndex = liCtrl.IndexOf(ctrl);
				if( nIndex >= 0 && nIndex < liCtrl.Count )
				{
					// The cell is set to null instead of removed, so rows keep equal length; only
					// the first occurrence is cleared.
					liCtrl[nIndex] = null;
					break;
				}
			}
		}

		// 删除名称为gaugeName的仪表
		public override void DeleteCtrl( string gaugeName )
		{
			foreach( ArrayList liCtrl in _gaugeList )
			{
				foreach( GaugeBase ctrl in liCtrl )
				{
					// The break leaves only the inner loop, so at most one gauge per row is
					// cleared for the given caption.
					if( ctrl != null && ctrl.GaugeCaption == gaugeName )
					{
						int nIndex = liCtrl.IndexOf( ctrl );
						if( nIndex >= 0 && nIndex < liCtrl.Count )
						{
							liCtrl[nIndex] = null;
							break;
						}
					}
				}
			}
		}

		//获取已选择的仪表列表
		public override void GetSelectedGauges(ArrayList selList)
		{
			foreach (ArrayList gaugeRow in _gaugeList)
			{
				foreach (GaugeBase gauge in gaugeRow)
				{
					if (gauge != null && gauge.Select)
					{
						selList.Add(gauge);
					}
				}
			}
		}


		//根据指定的坐标，获取序号
		private int GetPointIndex(Point ptLocal, out int row, out int col)
		{
			// Columns round to nearest but rows floor; with GirdWide 100, (130, 250) gives column
			// 1, row 2, and with 5 columns index 11, while x of 160 gives column 2.
			col = (int)Math.Floor((double)ptLocal.X / (double)_formReport.GirdWide + 0.5);
			row = (int)Math.Floor((double)ptLocal.Y / (double)_formReport.GirdWide);

			int nIndex = 0;
			if (_gaugeList.Count > 0)
			{
				int nLeaderCount = ((ArrayList)_gaugeList[0]).Count;
				nIndex = row * nLeaderCount + col;
			}
			return nIndex;
		}

		//根据指定的范围，获取仪表的范围
		private Rectangle GetPointRect(Point ptCursor)
		{
			Rectangle rect = new Rectangle();
			int row = 0;
			int col = 0;
			GetPointIndex(ptCursor, out row, out col);
			// The cell rectangle is uninset; GetPointCtrlRectangle shrinks it by 10 to match the
			// gauge area from GetCtrlPos.
			rect.Location = new Point() { X = col * _formReport.GirdWide, Y = row * _formReport.GirdWide };
			rect.Size = new Size(_formReport.GirdWide, _formReport.GirdWide);
			return rect;
		}

		// 根据给定的组件的区域在ArreyList中进行标识,并修改ArrayList的长度
		public void ModifyCtrlGirdList(GaugeBase gauge, Rectangle rcCtrl)
		{
			// Removing the scroll offset converts the client point to grid content coordinates
			// before dividing into cells.
			int nGirdStartRow = (int)Math.Floor((double)(rcCtrl.Top - _formReport.AutoScrollPosition.Y) / (double)_formReport.GirdWide);
			int nGirdStartCol = (int)Math.Floor((double)(rcCtrl.Left - _formReport.AutoScrollPosition.X) / (double)_formReport.GirdWide);

			//加上左上角空出的行或列
			nGirdStartRow += _topLineAdded;
			nGirdStartCol += _leftColumnAdded;

			//挪窝
			if (nGirdStartRow < 0)
			{
				// A negative row means the point is above the grid: that many rows are inserted at
				// the top, recorded in _topLineAdded, and the row is clamped to 0 below.
				_topLineAdded -= nGirdStartRow;
				ModifyRowCount(-nGirdStartRow, false);
			}
			else if (nGirdStartRow > _gaugeList.Count - 1)
			{
				// A row past the end appends exactly enough rows to reach it; on an empty grid
				// this creates one empty row that the column step then widens.
				ModifyRowCount(nGirdStartRow - _gaugeList.Count + 1, true);
			}

			if (_gaugeList.Count == 0)
			{
				return;
			}
			ArrayList firstRow = _gaugeList[0] as ArrayList;
			if (nGirdStartCol < 0)
			{
				_leftColumnAdded -= nGirdStartCol;
				ModifyColCount(-nGirdStartCol, false);
			}
			else if (nGirdStartCol > firstRow.Count - 1)
			{
				ModifyColCount(nGirdStartCol - firstRow.Count + 1, true);
			}
			else
			{
				// Only an in-range cell can already be occupied, so only then are existing gauges
				// shifted right to make room.
				MoveRowListObj(nGirdStartRow, nGirdStartCol);
			}
			// After growth at the top or left the target is the new first row or column, so
			// negatives become 0.
			nGirdStartRow = Math.Max(0, nGirdStartRow);
			nGirdStartCol = Math.Max(0, nGirdStartCol);
			((ArrayList)_gaugeList[nGirdStartRow])[nGirdStartCol] = gauge;
		}

		//表格增行,参数为具体要增加的行数,atTail指定是行尾还是行头
		private void ModifyRowCount(int Count, bool atTail)
		{
			ArrayList exampleList = null;
			if (_gaugeList.Count > 0)
			{
				// New rows copy row 0's width; with no rows yet they start empty and
				// ModifyColCount widens them.
				exampleList = _gaugeList[0] as ArrayList;
			}
			if (Count > 0)
			{
				for (int i = 0; i < Count; i++)
				{
					ArrayList newList = new ArrayList();
					FillRow(newList, exampleList);
					if (atTail)
					{
						_gaugeList.Add(newList);
					}
					else
					{
						_gaugeList.Insert(0, newList);
					}
				}
			}
			else if (Count < 0)
			{            
				// Removal stops early if the grid empties, so an oversized negative count does not
				// throw.
				for (int i = 0; i < -Count; i++)
				{
					if (atTail)
					{
						_gaugeList.RemoveAt(_gaugeList.Count - 1);
					}
					else
					{
						_gaugeList.RemoveAt(0);
					}
					if (_gaugeList.Count == 0)
					{
						break;    
					}
				}
			}
		}

		//根据example的长度要生成新行
		private void FillRow(ArrayList newList, ArrayList exampleList)
		{
			if (newList == null || exampleList == null || exampleList.Count == 0)
			{
				return;
			}
			for (int i = 0; i < exampleList.Count; i++)
			{
				newList.Add(null);
			}
		}

		//增列表项
		private void ModifyColCount(int Count, bool atTail)
		{
			if (Count > 0)
			{
				// Columns are added to or removed from every row, which keeps all rows the same
				// width as row 0.
				foreach (ArrayList meterLineList in _gaugeList)
				{
					for (int i = 0; i < Count; i++)
					{
						if (atTail)
						{
							meterLineList.Add(null);
						}
						else
						{
							meterLineList.Insert(0, null);
						}
					}
				}
			}
			else if (Count < 0)
			{            
				foreach (ArrayList meterLineList in _gaugeList)
				{
					for (int i = 0; i < -Count; i++)
					{
						if (atTail)
						{
							meterLineList.RemoveAt(meterLineList.Count - 1);
						}
						else
						{
							meterLineList.RemoveAt(0);
						}
						if (meterLineList.Count == 0)
						{
							break;
						}
					}
				}
			}
		}

		//将所有被选中的仪表列表生成
		private void GetAllSelectedGauge(ArrayList selectList)
		{
			for (int row = 0; row < _gaugeList.Count; row++)
			{
				ArrayList gaugeList = _gaugeList[row] as ArrayList;
				for (int col = 0; col < gaugeList.Count; col++)
				{
					GaugeBase ctrl = gaugeList[col] as GaugeBase;
					if (ctrl != null && ctrl.Select)
					{
						selectList.Add(ctrl);
						gaugeList[col] = null;
					}
				}
			}
		}

		//清除四周的仪表为null的的层
		private void ClearGirdRange()
		{
			// All four sides are trimmed, so the grid becomes the bounding box of the placed
			// gauges.
			ClearGirdTop();
			ClearGirdBottom();
			ClearGirdLeft();
			ClearGirdRight();
		}

		//清除仪表链表周围仪表为null的行
		private int ClearGirdTop()
		{
			if (_gaugeList.Count == 0)
			{
				return 0;
			}
			int nCount = 0;
			// Leading rows with no gauge are counted and then removed only once a non-empty row is
			// found; if no row holds a gauge, nothing is removed.
			for (int i = 0; i < _gaugeList.Count; i++)
			{
				ArrayList al = _gaugeList[i] as ArrayList;
				foreach (object gaugeObj in al)
				{
					if (gaugeObj != null)
					{
						for (int k = 0; k < nCount; k++)
						{
							_gaugeList.RemoveAt(0);
							if (_gaugeList.Count == 0)
							{
								break;
							}
						}
						return nCount;
					}
				}
				nCount++;
			}
			return nCount;
		}

		//清除左边列仪表为空的列
		private int ClearGirdLeft()
		{
			if (_gaugeList.Count == 0)
			{
				return 0;
			}

			int nCount = 0;
			int nRow = _gaugeList.Count;
			int nCol = ((ArrayList)_gaugeList[0]).Count;
			// Scans columns from the left, stops at the first column holding any gauge, and
			// removes the counted empty columns from every row.
			for (int i = 0; i < nCol; i++)
			{
				for (int ii = 0; ii < nRow; ii++)
				{
					if (((ArrayList)_gaugeList[ii])[i] != null)
					{
						foreach (ArrayList meterLineList in _gaugeList)
						{
							for (int k = 0; k < nCount; k++)
							{
								meterLineList.RemoveAt(0);
								if (meterLineList.Count == 0)
								{
									break;
								}
							}
						}
						return nCount;
					}
				}
				nCount++;
			}
			return nCount;
		}

		//清除底部仪表为空的行
		private int ClearGirdBottom()
		{
			if (_gaugeList.Count == 0)
			{
				return 0;
			}
			int nCount = 0;
			for (int i = _gaugeList.Count - 1; i >= 0; i--)
			{
				ArrayList al = _gaugeList[i] as ArrayList;
				foreach (object gaugeObj in al)
				{
					if (gaugeObj != null)
					{
						for (int k = 0; k < nCount; k++)
						{
							_gaugeList.RemoveAt(_gaugeList.Count - 1);
							if (_gaugeList.Count == 0)
							{
								break;
							}
						}
						return nCount;
					}
				}
				nCount++;
			}
			return nCount;
		}

		//清除右边列仪表为空的列
		private int ClearGirdRight()
		{
			if (_gaugeList.Count == 0)
			{
				return 0;
			}

			int nCount = 0;
			int nRow = _gaugeList.Count;
			int nCol = ((ArrayList)_gaugeList[0]).Count;
			for (int i = nCol - 1; i >= 0 ; i--)
			{
				for (int ii = nRow - 1; ii >= 0; ii--)
				{
					if (((ArrayList)_gaugeList[ii])[i] != null)
					{
						foreach (ArrayList meterLineList in _gaugeList)
						{
							for (int k = 0; k < nCount; k++)
							{
								meterLineList.RemoveAt(meterLineList.Count - 1);
								if (meterLineList.Count == 0)
								{
									break;
								}
							}
						}
						return nCount;
					}
				}
				nCount++;
			}
			return nCount;
		}

		//移动指定行的指定列的仪表对象,以次往后移动
		private void MoveRowListObj(int row, int col)
		{
			if (row < 0 || col < 0 || _gaugeList.Count <= row)
			{
				return;
			}
			ArrayList ar = _gaugeList[row] as ArrayList;
			int nColumn = ar.Count;
			if (nColumn <= col)
			{
				return;
			}
			// Shifts the run of gauges starting at col one cell right until an empty cell absorbs
			// it. Row [A,B,null,C] at col 0 becomes [A,A,B,C], and the caller then writes the new
			// gauge into col 0.
			if (ar[col] != null)
			{
				object carried = ar[col];
				object swap = null;
				for (int i = col; i < nColumn; )
				{
					if (carried == null)
					{
						return;
					}
					i++;
					if (i == nColumn)
					{
						// If the run reaches the row end, a column is appended to every row, so
						// the last carried gauge gets a new cell and the widths stay equal.
						ModifyColCount(1, true);
						ar[i] = carried;
						return;
					}
					else
					{
						swap = carried;
						carried = ar[i];
						ar[i] = swap;
					}
				}
			}
		}

		//获取仪表链中控件的名称
		public override ArrayList GetGaugeNameList()
		{
			// Empty cells become "" so the name grid keeps the gauge grid's shape;
			// ApplayGaugeNameList reverses it.
			ArrayList reRows = new ArrayList();
			foreach (ArrayList gaugeRow in _gaugeList)
			{
				ArrayList reRecols = new ArrayList();
				foreach (GaugeBase gauge in gaugeRow)
				{
					if (gauge == null)
					{
						reRecols.Add("");
					}
					else
					{
						reRecols.Add(gauge.GaugeCaption);
					}
				}
				reRows.Add(reRecols);
			}
			return reRows;
		}

		//使得链表中的控件名称与nameGird中一致
		public override void ApplayGaugeNameList(ArrayList nameGird)
		{
			// The grid is rebuilt from names; each non-empty name is looked up with
			// _formReport.GetCtrl and "" becomes an empty cell.
			_gaugeList.Clear();
			foreach (ArrayList nameRow in nameGird)
			{
				ArrayList gaugeRow = new ArrayList();
				foreach (string gaugeName in nameRow)
				{
					if (gaugeName.Length > 0)
					{
						gaugeRow.Add(_formReport.GetCtrl(gaugeName));
					}
					else
					{
						gaugeRow.Add(null);
					}
				}
				_gaugeList.Add(gaugeRow);
			}
		}

		//获取自动排布的开始坐标
		public override Point GetSpacePos()
		{
			// Finds the first empty cell in row-major order. If all are full, cur equals the cell
			// count, which maps to column 0 of the row just past the end; 2 full rows of 3 give
			// row 2.
			Point retPoint = new Point();
			int cur = 0;
			bool found = false;
			foreach(ArrayList liGauge in _gaugeList)
			{
				foreach(GaugeBase gauge in liGauge)
				{
					if( gauge == null )
					{
						found = true;
						break;
					}
					cur ++;
				}
				if( found )
				{
					break;
				}
			}
			retPoint = GetCtrlPos( cur ).Location;
			// Adds the scroll offset for client coordinates plus 10, matching the gauge inset
			// inside its cell.
			retPoint.Offset(_formReport.AutoScrollPosition.X + 10, _formReport.AutoScrollPosition.Y + 10);
			return retPoint;
		}
	}
}
