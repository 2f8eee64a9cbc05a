/*
 * Provides a borderless toolbox panel that lists gauge, line, digit and text items in a navigation
 * bar and lets the user drag one out to create a control. Pressing on an item records its name;
 * each later move publishes the pointer's screen point, and the host answers through OnEvent with
 * MouseInWndRange, which sets _inWndFlag. That flag picks the item's cursor or the "no" cursor
 * while dragging. On release inside the range, it publishes DrawCtrlCmd with the item's GaugeType
 * and the screen point. Two hashtables keyed by item name supply the cursors and the types, and
 * SetEventPublisher must be called before the first drag because every handler publishes through
 * _publisher.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ControlMoudle;
using DevExpress.XtraNavBar;
using Common;

namespace CANCustomAnalyse
{
    /// <summary>
    /// 工具箱窗体
    /// </summary>
    public class ToolBoxForm : Form,IEventHandler
    {
        /// <summary>
        /// 必要的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 导航栏控件
        /// </summary>
        private NavBarControl navBarControl1;
        /// <summary>
        /// 表盘控件特殊组
        /// </summary>
        private NavBarGroup gaugeGroup;
        /// <summary>
        /// 线性控件组
        /// </summary>
        private NavBarGroup lineGroup;
        /// <summary>
        /// 其他控件组
        /// </summary>
        private NavBarGroup otherGroup;
        /// <summary>
        /// 圆盘表盘项
        /// </summary>
        private NavBarItem fullGaugeItem;
        /// <summary>
        /// 四分之三表盘项
        /// </summary>
        private NavBarItem threeFourItem;
        /// <summary>
        /// 半表表盘项
        /// </summary>
        private NavBarItem harfGaugeItem;
        /// <summary>
        /// 左上四分之一表盘项
        /// </summary>
        private NavBarItem quarterLeftItem;
        /// <summary>
        /// 水平控件项
        /// </summary>
        private NavBarItem horzLineItem;
        /// <summary>
        /// 垂直控件项
        /// </summary>
        private NavBarItem vertLineItem;
        /// <summary>
        /// 数字控件项
        /// </summary>
        private NavBarItem digtalItem;
        /// <summary>
        /// 宽形表盘项
        /// </summary>
        private NavBarItem wideItem;
        /// <summary>
        /// 右上四分之一项
        /// </summary>
        private NavBarItem quarterRightItem;
        /// <summary>
        /// 文本控件项
        /// </summary>
        private NavBarItem stringLabelItem;
        /// <summary>
        /// 导航栏当前鼠标所在项的名字
        /// </summary>
        private string nameBarItem;
        /// <summary>
        /// 导航栏上次鼠标按键按下时所在项的名字
        /// </summary>
        private string nameBarItemLast;
        /// <summary>
        /// 是否拖动控件标志
        /// </summary>
        private bool dropCtrl;
        /// <summary>
        /// 鼠标哈希表
        /// </summary>
        private Hashtable cursorTable;
        /// <summary>
        /// 控件类型哈希表
        /// </summary>
        private Hashtable gauTypeTable;
        /// <summary>
        /// 事件发送者接口
        /// </summary>
        private IEventPublisher _publisher;
        /// <summary>
        /// 鼠标是否在主窗体范围内标志
        /// </summary>
        private bool _inWndFlag;

        /// <summary>
        /// 加载一个鼠标文件，获得一个鼠标句柄
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern IntPtr LoadCursorFromFile(String fileName);
        #region 窗体代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose call (disposing
            // true), not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form dispose releases the window and its child controls, including
            // navBarControl1.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.gaugeGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.fullGaugeItem = new DevExpress.XtraNavBar.NavBarItem();
            this.threeFourItem = new DevExpress.XtraNavBar.NavBarItem();
            this.harfGaugeItem = new DevExpress.XtraNavBar.NavBarItem();
            this.quarterLeftItem = new DevExpress.XtraNavBar.NavBarItem();
            this.quarterRightItem = new DevExpress.XtraNavBar.NavBarItem();
            this.wideItem = new DevExpress.XtraNavBar.NavBarItem();
            this.lineGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.horzLineItem = new DevExpress.XtraNavBar.NavBarItem();
            this.vertLineItem = new DevExpress.XtraNavBar.NavBarItem();
            this.otherGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.digtalItem = new DevExpress.XtraNavBar.NavBarItem();
            this.stringLabelItem = new DevExpress.XtraNavBar.NavBarItem();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.gaugeGroup;
            this.navBarControl1.BackColor = System.Drawing.SystemColors.Window;
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl1.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.gaugeGroup,
            this.lineGroup,
            this.otherGroup});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.fullGaugeItem,
            this.threeFourItem,
            this.harfGaugeItem,
            this.quarterLeftItem,
            this.horzLineItem,
            this.vertLineItem,
            this.digtalItem,
            this.wideItem,
            this.quarterRightItem,
            this.stringLabelItem});
            this.navBarControl1.Location = new System.Drawing.Point(0, 0);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 235;
            this.navBarControl1.Size = new System.Drawing.Size(235, 397);
            this.navBarControl1.TabIndex = 0;
            this.navBarControl1.Text = "navBarControl1";
            this.navBarControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.navBarControl1_MouseUp);
            this.navBarControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.navBarControl1_MouseDoubleClick);
            this.navBarControl1.HotTrackedLinkChanged += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarControl1_HotTrackedLinkChanged);
            this.navBarControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.navBarControl1_MouseDown);
            this.navBarControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.navBarControl1_MouseMove);
            // 
            // gaugeGroup
            // 
            this.gaugeGroup.Caption = "表盘控件";
            this.gaugeGroup.Expanded = true;
            this.gaugeGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.fullGaugeItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.threeFourItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.harfGaugeItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.quarterLeftItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.quarterRightItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.wideItem)});
            this.gaugeGroup.Name = "gaugeGroup";
            // 
            // fullGaugeItem
            // 
            this.fullGaugeItem.Caption = "整圆表盘";
            this.fullGaugeItem.LargeImage = ((System.Drawing.Image)(ToolBoxResource.full表盘32));
            this.fullGaugeItem.Name = "fullGaugeItem";
            this.fullGaugeItem.SmallImage = ((System.Drawing.Image)(ToolBoxResource.full表盘16));
            // 
            // threeFourItem
            // 
            this.threeFourItem.Caption = "3/4圆表盘";
            this.threeFourItem.LargeImage = ((System.Drawing.Image)(ToolBoxResource._3of432));
            this.threeFourItem.Name = "threeFourItem";
            this.threeFourItem.SmallImage = ((System.Drawing.Image)(ToolBoxResource._3of416));
            // 
            // harfGaugeItem
            // 
            this.harfGaugeItem.Caption = "半圆表盘";
            this.harfGaugeItem.LargeImage = ((System.Drawing.Image)(ToolBoxResource.half32));
            this.harfGaugeItem.Name = "harfGaugeItem";
            this.harfGaugeItem.SmallImage = ((System.Drawing.Image)(ToolBoxResource.half16));
            // 
            // quarterLeftItem
            // 
            this.quarterLeftItem.Caption = "左上1/4圆表盘";
            this.quarterLeftItem.LargeImage = ((System.Drawing.Image)(ToolBoxResource._1of4left32));
            this.quarterLeftItem.Name = "quarterLeftItem";
            this.quarterLeftItem.SmallImage = ((System.Drawing.Image)(ToolBoxResource._1of4left16));
            // 
            // quarterRightItem
            // 
            this.quarterRightItem.Caption = "右上1/4圆表盘";
            this.quarterRightItem.LargeImage = ((System.Drawing.Image)(ToolBoxResource._1of4right32));
            this.quarterRightItem.Name = "quarterRightItem";
            this.quarterRightItem.SmallImage = ((System.Drawing.Image)(ToolBoxResource._1of4right16));
            // 
            // wideItem
            // 
            this.wideItem.Caption = "扁形表盘";
            this.wideItem.LargeImage = ((System.Drawing.Image)(ToolBoxResource.wide32));
            this.wideItem.Name = "wideItem";
            this.wideItem.SmallImage = ((System.Drawing.Image)(ToolBoxResource.wide16));
            // 
            // lineGroup
            // 
            this.lineGroup.Caption = "线性控件";
            this.lineGroup.Expanded = true;
            this.lineGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
            this.lineGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.horzLineItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.vertLineItem)});
            this.lineGroup.Name = "lineGroup";
            // 
            // horzLineItem
            // 
            this.horzLineItem.Caption = "水平控件";
            this.horzLineItem.LargeImage = ((System.Drawing.Image)(ToolBoxResource.horz32));
            this.horzLineItem.Name = "horzLineItem";
            this.horzLineItem.SmallImage = ((System.Drawing.Image)(ToolBoxResource.horz16));
            // 
            // vertLineItem
            // 
            this.vertLineItem.Caption = "垂直控件";
            this.vertLineItem.LargeImage = ((System.Drawing.Image)(ToolBoxResource.vert32));
            this.vertLineItem.Name = "vertLineItem";
            this.vertLineItem.SmallImage = ((System.Drawing.Image)(ToolBoxResource.vert16));
            // 
            // otherGroup
            // 
            this.otherGroup.Caption = "其他控件";
            this.otherGroup.Expanded = true;
            this.otherGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.digtalItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.stringLabelItem)});
            this.otherGroup.Name = "otherGroup";
            // 
            // digtalItem
            // 
            this.digtalItem.Caption = "数字控件";
            this.digtalItem.LargeImage = ((System.Drawing.Image)(ToolBoxResource.数字32));
            this.digtalItem.Name = "digtalItem";
            this.digtalItem.SmallImage = ((System.Drawing.Image)(ToolBoxResource.数字16));
            // 
            // stringLabelItem
            // 
            this.stringLabelItem.Caption = "文本控件";
            this.stringLabelItem.LargeImage = ((System.Drawing.Image)(ToolBoxResource.lab32));
            this.stringLabelItem.Name = "stringLabelItem";
            this.stringLabelItem.SmallImage = ((System.Drawing.Image)(ToolBoxResource.lab16));
            // 
            // ToolBoxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(235, 397);
            this.Controls.Add(this.navBarControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ToolBoxForm";
            this.Text = "ToolBoxForm";
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public ToolBoxForm()
        {
            //初始化界面组件
            InitializeComponent();
            //初始化光标哈希表
            InitCusrorTable();
            //初始化控件类型哈希表
            InitGauTypeTable();
            //初始化成员变量
            nameBarItem="";
            // An empty name means no item has been pressed; MouseDoubleClick returns early on it.
            nameBarItemLast="";
            dropCtrl=false;
            // The publisher stays null until SetEventPublisher runs, so that call must come before
            // any press-and-move or double-click on an item.
            _publisher=null;
            // The flag is only trusted right after a Publish call in this class has reset and
            // re-probed it.
            _inWndFlag=false;
           
        }
        /// <summary>
        /// 初始化控件光标哈希表
        /// </summary>
        private void InitCusrorTable()
        {
            //导航栏项名称字符串数组
            String[] nameBarItemArray = new String[]
                       {
                        "fullGaugeItem", 
                        "threeFourItem",
                        "harfGaugeItem", 
                        "quarterLeftItem", 
                        "quarterRightItem",  
                        "wideItem",
                        "horzLineItem",
                        "vertLineItem",
                        "digtalItem",
                        "stringLabelItem" 
                       };
            //导航栏项的48光标图片数组
            Bitmap[] cursorBitmapArray = new Bitmap[]
                       {
                        ToolBoxResource.full表盘48, 
                        ToolBoxResource._3of448, 
                        ToolBoxResource.half48,
                        ToolBoxResource._1of4left48, 
                        ToolBoxResource._1of4right48, 
                        ToolBoxResource.wide48,
                        ToolBoxResource.horz48, 
                        ToolBoxResource.vert48, 
                        ToolBoxResource.数字48,
                        ToolBoxResource.lab48 
                       };        
            
            // The loop pairs name i with bitmap i, so both arrays must keep the same length and
            // order. Hashtable.Add throws on a duplicate name. Each cursor is built from the
            // bitmap's icon handle, and disposing the bitmap afterwards leaves that handle in
            // place.
            cursorTable=new Hashtable();
            //根据光标图片数组，创建光标句柄
            for(int i=0;i<nameBarItemArray.GetLength(0);i++)
            {
                //光标的48位图图片
                Bitmap curBmp=cursorBitmapArray[i];
                //根据光标的位图图片获得光标句柄
                Cursor itemCursor=new Cursor(curBmp.GetHicon());
                //释放图片资源
                curBmp.Dispose();
                //把光标句柄压入哈希表
                cursorTable.Add(nameBarItemArray[i],itemCursor);
            }
        }
        /// <summary>
        /// 初始化控件类型哈希表
        /// </summary>
        private void InitGauTypeTable()
        {
            //创建导航栏项名字和控件类型对应的哈希表
            gauTypeTable=new Hashtable();
            //压入项名字和控件对应关系
            gauTypeTable.Add("fullGaugeItem",GaugeType.FullGauge);
            // Keys must match each item's Name from InitializeComponent, because the lookups use
            // e.Link.ItemName. For example, pressing on "threeFourItem" and releasing inside the
            // host range publishes GaugeType.TheeFourthGauge. A name missing here makes the
            // Hashtable indexer return null, which is what gets published as the type.
            gauTypeTable.Add("threeFourItem",GaugeType.TheeFourthGauge);
            gauTypeTable.Add("harfGaugeItem",GaugeType.HalfGauge);
            gauTypeTable.Add("quarterLeftItem",GaugeType.LeftUpQuarterGauge);
            gauTypeTable.Add("quarterRightItem",GaugeType.RightUpQuarterGauge);
            gauTypeTable.Add("wideItem",GaugeType.WideGauge);
            // The two lineGroup items map to the horizontal and vertical line types. They are sent
            // through the same DrawCtrlCmd path as the gauges.
            gauTypeTable.Add("horzLineItem",GaugeType.HorzLine);
            gauTypeTable.Add("vertLineItem",GaugeType.VertLine);
            // The otherGroup items map to the digit and text-label types in the same way.
            gauTypeTable.Add("digtalItem",GaugeType.DigtalCtrl);
            gauTypeTable.Add("stringLabelItem",GaugeType.LabelString);
        }
        /// <summary>
        /// 导航栏鼠标按键按下事件响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void navBarControl1_MouseDown(object sender, MouseEventArgs e)
        {
            //鼠标在任一控件项上时都可以按键
            if(nameBarItem !="")
            {
                //设置拖动控件标志
                dropCtrl=true;
                //保存上一次鼠标按下时所在项的名字
                nameBarItemLast=nameBarItem;
            }
        }
        /// <summary>
        /// 导航栏鼠标移动事件响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void navBarControl1_MouseMove(object sender, MouseEventArgs e)
        {
            //如果没有拖动控件，退出
            if(!dropCtrl)
            {
                // Moves while only hovering publish nothing; a drag starts only after MouseDown on
                // an item.
                return;
            }
            // The flag is cleared before publishing, so a true value left over from an earlier
            // move cannot be read. Only a MouseInWndRange reply delivered during this Publish call
            // sets it again, because the flag is read as soon as Publish returns.
            _inWndFlag=false;//鼠标不在主窗体范围内
            //发送鼠标移动事件
            _publisher.Publish(this,PublicEventType.MouseMove,PointToScreen(e.Location));  

            //如果要求拖动的控件主窗体范围内
            if(_inWndFlag)
            {
                //设置控件光标
                Cursor=(Cursor)cursorTable[nameBarItemLast];
            }
            else
            {
                //设置禁止拖动光标
                Cursor=Cursors.No;
            }
        }
        /// <summary>
        /// 导航栏鼠标弹起事件响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void navBarControl1_MouseUp(object sender, MouseEventArgs e)
        {
            //如果拖动了控件
            if(dropCtrl)
            {
                //清除拖动标志
                dropCtrl=false;
                //设置默认光标
                Cursor=Cursors.Default;
                // This repeats the range probe used in MouseMove for the release point. Releasing
                // outside the range just ends the drag and clears the pressed item, with no draw
                // command. The probe uses the form's PointToScreen while the draw command uses
                // navBarControl1's. The bar is docked to fill a borderless form at (0,0), so both
                // give the same screen point.
                _inWndFlag=false;//鼠标不在主窗体范围内
                //获得鼠标的屏幕坐标
                Point screenPos=navBarControl1.PointToScreen(e.Location);
                //发送鼠标移动事件
                _publisher.Publish(this,PublicEventType.MouseMove,PointToScreen(e.Location));  
                //如果鼠标在主窗体范围内
                if(_inWndFlag)
                {
                    //发送画控件命命令
                    _publisher.Publish(this,PublicEventType.DrawCtrlCmd,gauTypeTable[nameBarItemLast],screenPos);
                }
                //清除上一次按下鼠标时所在项名称
                nameBarItemLast="";
            }
        }
        /// <summary>
        /// 导航栏鼠标双击事件响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void navBarControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //如果没有选中任何控件项
            if(nameBarItemLast =="")
            {
                // The method returns here when no item press is recorded, for example after a
                // double-click on a group header or on empty space. Otherwise the draw command
                // goes out with the fixed point below and no range probe.
                return;
            }
            //设置创建控件坐标为(-10,-10)
            Point ctrlScreenPos=new Point(-10,-10);
            //发送画控件命命令
            _publisher.Publish(this,PublicEventType.DrawCtrlCmd,gauTypeTable[nameBarItemLast],ctrlScreenPos);
            //清除上一次按下鼠标时所在项名称
            nameBarItemLast="";
        }
        /// <summary>
        /// 导航栏经过过热点事件响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void navBarControl1_HotTrackedLinkChanged(object sender, NavBarLinkEventArgs e)
        {
            //如果鼠标不在任何项处，清除项名称
            if(e.Link == null)
            {
                // A null link means the pointer is over no item. Clearing the name keeps the next
                // MouseDown from starting a drag.
                nameBarItem="";
                // Returning here skips reading ItemName from the null link.
                return;
            }
            //保存当前鼠标经过的项的名称
            nameBarItem=e.Link.ItemName;
        }
        /// <summary>
        /// 设置事件发送者接口
        /// </summary>
        /// <param name="EventPublisher"></param>
        public void SetEventPublisher(IEventPublisher EventPublisher)
        {
            // The given publisher is used by every mouse handler to send MouseMove probes and
            // DrawCtrlCmd commands.
            _publisher=EventPublisher;
        }
        /// <summary>
        /// 事件响应函数
        /// </summary>
        /// <param name="nEventID">事件ID</param>
        /// <param name="sender">发送事件者</param>
        /// <param name="wParam">参数1</param>
        /// <param name="lParam">参数2</param>
        /// <returns>返回0</returns>
        public uint OnEvent(PublicEventType nEventID, IEventHandler sender, ref object wParam, ref object lParam)
        {
            //根据事件进行处理
            switch(nEventID)
            {
                //鼠标在主窗体范围内
                case PublicEventType.MouseInWndRange:
                //设置标主窗体范围内标志
                    _inWndFlag=true;
                    // MouseInWndRange is the only event acted on. The flag it sets is read by
                    // MouseMove and MouseUp right after their own Publish call returns.
                    break;
                default:
                    // Every other event ID is ignored.
                    break;
            }            
            // The result is 0 for every event, handled or not.
            return 0;
        }
    }
}
