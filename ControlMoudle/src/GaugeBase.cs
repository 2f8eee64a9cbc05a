/*
 * Defines the on-screen gauge objects that a host form places, drags, selects and saves. GaugeBase
 * holds the caption label, the mouse and key wiring and the XML export. GaugeGaugeBase supplies a
 * GaugeControl container with selection styling, and DigitGauge adds a digital readout inside it.
 * A subclass constructor must assign ctrlGauge before CreateGauge calls CreateGaugeBase, which
 * sizes the control, places the caption in an 18-pixel strip at the bottom and hooks the event
 * handlers. Mouse and key events become calls on the ICtrlNeed host, which moves and selects
 * gauges and accepts or rejects captions; styling goes through one GaugeStyle shared by all
 * gauges.
 */
using System.Drawing;
using System.Xml;
using Common;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Win.Gauges.Digital;
using System;
using System.Windows.Forms;

using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Model;
using System.Drawing.Drawing2D;
using DevExpress.XtraGauges.Win.Gauges.Linear;
using DevExpress.XtraGauges.Win.Gauges.Circular;


namespace ControlMoudle
{
    public class GaugeBase
    {
        #region 类变量
        /// <summary>
        /// Caption text colour for an unselected gauge; GaugeGaugeBase.SetSelectStyle switches the
        /// label's ForeColor between this and clrSelectedBK.
        /// </summary>
        protected static Color clrNormalBK = Color.Black;
        protected static Color clrSelectedBK = Color.Red;
        /// <summary>
        /// Static, so every gauge shares one GaugeStyle and its file-name table is built once for
        /// the whole program.
        /// </summary>
        public static GaugeStyle _gaugeStyle = new GaugeStyle();

        /// <summary>
        /// Host that receives drag, selection, double-click and key events and judges captions; it
        /// must be set before any of those paths run.
        /// </summary>
        protected ICtrlNeed _mainForm;
        protected float proportionShow;
        /// <summary>
        /// Assigned by subclass constructors, not here, and null until then, which is why the
        /// Select setter checks it.
        /// </summary>
        protected Control ctrlGauge;
        protected System.Windows.Forms.Label _captionLaber;
        private Rectangle[] arrayRange;
        /// <summary>
        /// Last cursor position in the host form's client coordinates, used to turn each MouseMove
        /// into a delta.
        /// </summary>
        private Point _ptLastMove;
        private Point _ptLastDown;
        private bool _Selected;
        private bool _rangeSelected;
        private int _GaugeID;
        /// <summary>
        /// True until the first movement of a left-button drag; it is set back to true on
        /// left-button release.
        /// </summary>
        private bool _firstMove;

        protected GaugeType _gaugeType;
        protected PropertyBase _gaugeProperty;
        #endregion
        #region 构造析构
        /// <summary>
        /// Leaves ctrlGauge null; the caption label is created here so GaugeCaption can be read and
        /// set before CreateGaugeBase attaches the label.
        /// </summary>
        public GaugeBase(ICtrlNeed form, float proportion)
        {
            _mainForm = form;
            proportionShow = proportion;
            arrayRange = new Rectangle[9];
            _captionLaber = new System.Windows.Forms.Label();
            _firstMove = true;
            _rangeSelected = false;
        }
        #endregion

        #region 属性
        public Control CtrlGauge
        {
            get
            {
                return ctrlGauge;
            }
        }
        public GaugeType GaugesType
        {
            get
            {
                return _gaugeType;
            }
        }
        public string GaugeCaption
        {
            get
            {
                return _captionLaber.Text;
            }
            set
            { 
                // The host decides whether the text is usable; on rejection a warning box is shown
                // and the previous caption stays.
                if(IsAvaliableCaption(value))
                {
                    _captionLaber.Text = value;
                }
                else
                {
                    MessageBox.Show("当前Caption与其他表盘Caption内容相同", "错误提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        public bool Select
        {
            set
            {
                _Selected = value;
                // SetSelectStyle works on the control, so before a subclass creates it only the
                // flag is stored.
                if (ctrlGauge != null)
                {
                    SetSelectStyle(_Selected);
                }
            }
            get
            {
                return _Selected;
            }
        }
        public bool RangeSelect
        {
            set
            {
                _rangeSelected = value;
            }
            get
            {
                return _rangeSelected;
            }
        }// 是否处于区域框选中
        public int GaugeID
        {
            set
            {
                _GaugeID = value;
            }
            get
            {
                return _GaugeID;
            }
        }
        #endregion
        #region 基本控件方法
        /// <summary>
        /// The type value is split by its high bits: 0 to 15 shift to 0 and count as arc gauges, 16
        /// to 31 shift to 1 and count as linear; for example 18 &gt;&gt; 4 is 1. Other values are
        /// neither.
        /// </summary>
        public static bool IsArcGauge(GaugeType gaugeType)
        {
            return ((int)gaugeType >> 4) == 0;
        }
        public static bool IsLinerGauge(GaugeType gaugeType)
        {
            return ((int)gaugeType >> 4) == 1;
        }
        public static bool IsDigitalGauge(GaugeType gaugeType)
        {
            return gaugeType == GaugeType.GT_DIGITAL;
        }
        public static bool IsStringLabel(GaugeType gaugeType)
        {
            return gaugeType == GaugeType.GT_STRINGLABLE;
        }
        public bool IsAvaliableCaption(string gaugeCaption)
        {
            return _mainForm.IsAvaliableCaption(this, gaugeCaption);
        }

        /// <summary>
        /// Must run after ctrlGauge is assigned. For a 200x150 size the caption lands at (1, 131)
        /// with size 198x18, one pixel in from the sides and bottom. Each call subscribes the
        /// handlers again, so a second call would run every handler twice per event.
        /// </summary>
        protected void CreateGaugeBase(Point ptLocal, Size szSize)
        {
            ctrlGauge.BackColor = System.Drawing.SystemColors.Window;
            ctrlGauge.Location = ptLocal;
            ctrlGauge.Name = "gaugeControl";
            ctrlGauge.Size = szSize;
            ctrlGauge.TabIndex = 0;
            _captionLaber.BackColor = ctrlGauge.BackColor;
            _captionLaber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            _captionLaber.Location = new Point(1, szSize.Height - 19);
            _captionLaber.Size = new Size(ctrlGauge.Width - 2, 18);
            ctrlGauge.Controls.Add(_captionLaber);
            ctrlGauge.MouseMove += gaugeControl_MouseMove;
            ctrlGauge.MouseDown += gaugeControl_MouseDown;
            ctrlGauge.MouseUp += gaugeControl_MouseUp;
            ctrlGauge.Resize += gaugeControl_Resize;
            ctrlGauge.DoubleClick += gaugeControl_DblClick;
            ctrlGauge.KeyDown += GaugeCtrl_KeyDown;
        }

        public virtual void CreateGauge(GaugeType gaugeType, Point ptLocal, Size szSize, XmlNode gaugeNode)
        { }
        public virtual void WindowResize()
        {
            // Keeps the caption in the same bottom strip after a resize; subclasses call this
            // first and then fit their gauge into the area above it.
            _captionLaber.Bounds = new Rectangle(1, ctrlGauge.Height - 19, ctrlGauge.Width - 2, 18);
        }
        protected void gaugeControl_MouseDown(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                // The cursor comes from Control.MousePosition in form client coordinates rather
                // than e.Location, so deltas stay correct while the control itself moves under the
                // cursor.
                _ptLastMove = _mainForm.GetForm().PointToClient(Control.MousePosition);
                _ptLastDown = _ptLastMove;
                ctrlGauge.Cursor = Cursors.Hand;
                _mainForm.ChildCtrl_MouseDown(this, e);
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right click only changes selection; whether Ctrl is held is passed as the
                // second argument.
                _mainForm.SelectGaugeCtrl(this, Control.ModifierKeys == Keys.Control, true);
            }
        }
        protected void gaugeControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point tempPoint = _mainForm.GetForm().PointToClient(Control.MousePosition);
                // Move events with no change in position are dropped, so no zero offsets reach the
                // host.
                if (tempPoint != _ptLastMove)
                {
                    // On the first movement of a Ctrl-drag over an unselected gauge, the host gets
                    // a mouse-up call before any offset is sent.
                    if (_firstMove && Control.ModifierKeys == Keys.Control && !Select)
                    {
                        _mainForm.ChildCtrl_MouseUp(this, e);
                    }
                    _firstMove = false;
                    // The host receives the delta since the last event, e.g. moving from (100, 50)
                    // to (104, 47) sends (4, -3), plus the cursor in screen coordinates.
                    _mainForm.ChildCtrl_Offset(tempPoint.X - _ptLastMove.X, tempPoint.Y - _ptLastMove.Y, ctrlGauge.PointToScreen(e.Location));
                    _ptLastMove = tempPoint;
                }
            }
        }
        protected void gaugeControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ctrlGauge.Cursor = Cursors.Default;
                _mainForm.ChildCtrl_MouseUp(this, e);
                // Re-arms the first-move check for the next drag.
                _firstMove = true;
            }
        }
        protected void gaugeControl_Resize(object sender, System.EventArgs e)
        {
            WindowResize();
        }
        protected void gaugeControl_DblClick(object sender, System.EventArgs e)
        {
            // Right-button double clicks are ignored; all others go to the host.
            if (((MouseEventArgs)e).Button == MouseButtons.Right)
            {
                return;
            }
            _mainForm.ChildCtrl_DblClick(this, e);
        }
        #endregion

        public PropertyBase GetPropertyObj()
        {
            return _gaugeProperty;
        }

        /// <summary>
        /// 当前控件信息写入Xml结点
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <param name="rootCfgNode"></param>
        /// <returns></returns>
        public bool AddSubGaugeInfoXml(XmlDocument xmldoc, XmlNode rootCfgNode)
        {
            bool bRet = true;
            try
            {
                // rootCfgNode must be an XmlElement; otherwise the cast gives null, the next line
                // throws and the method returns false.
                XmlElement GaugeElement = rootCfgNode as XmlElement;
                GaugeElement.SetAttribute("Name", GaugeCaption);
                GaugeElement.SetAttribute("Type", GaugesType.ToString());
                PropertyXMLTool xmlTool = new PropertyXMLTool();
                Point ptTopLeft = ctrlGauge.Location;
                // AutoScrollPosition is zero or negative when the form is scrolled, so subtracting
                // it stores content coordinates: a control shown at (50, 30) with
                // AutoScrollPosition (0, -100) is saved at (50, 130).
                ptTopLeft.Offset(-_mainForm.GetForm().AutoScrollPosition.X, -_mainForm.GetForm().AutoScrollPosition.Y);
                Rectangle ctrlRect = new Rectangle(ptTopLeft, ctrlGauge.Size);
                XmlNode rectNode = xmlTool.FillGaugeRect(xmldoc, ctrlRect);
                if (rectNode != null)
                {
                    rootCfgNode.AppendChild(rectNode);
                }
                // The property object writes its own subtree; a null result adds nothing.
                XmlNode propertyCfgNode = _gaugeProperty.GetPropertyXml(xmldoc);
                if (propertyCfgNode != null)
                {
                    rootCfgNode.AppendChild(propertyCfgNode);
                }
            }
            catch (Exception ex)
            {
                // Any failure returns false, but attributes and child nodes written before the
                // failure stay in the document.
                bRet = false;
                Console.WriteLine("AddSubGaugeInfoXml错误 {0}", ex.Message);
            }
            return bRet;
        }
        /// <summary>
        /// Does nothing by default; the Select setter calls it with the new state once the control
        /// exists.
        /// </summary>
        protected virtual void SetSelectStyle(bool bSelect)
        { }

        void GaugeCtrl_KeyDown(object sender, KeyEventArgs e)
        {
            _mainForm.ChildCtrl_KeyDown(sender, e);
        }
    }
    public class GaugeGaugeBase : GaugeBase
    {
        public GaugeGaugeBase(ICtrlNeed form, float proportion)
            : base(form, proportion)
        {
            ctrlGauge = new GaugeControl();
            // Applies the unselected look at once, so a new gauge starts with black caption text
            // and no border.
            SetSelectStyle(false);
        }
        public GaugeControl GaugeGauge
        {
            get
            {
                // The cast relies on the GaugeControl assigned in this class's constructor.
                return (GaugeControl)CtrlGauge;
            }
        }
        protected override void SetSelectStyle(bool bSelect)
        {
            if (bSelect)
            {
                _captionLaber.ForeColor = clrSelectedBK;
                GaugeGauge.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            }
            else
            {
                _captionLaber.ForeColor = clrNormalBK;
                GaugeGauge.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            }

        }
    }

    #region DigitalGauge
    public class DigitGauge : GaugeGaugeBase
    {
        DigitalGauge _digitalGauge;
        public DigitGauge(ICtrlNeed form, float proportion)
            : base(form, proportion)
        {
            // Created here, before CreateGauge adds it to the container, so DigitaGauge is never
            // null after construction.
            _digitalGauge = new DigitalGauge();
            _gaugeProperty = new DigitalGaugeProperty(this);
        }
        public DigitalGauge DigitaGauge
        {
            get
            {
                return _digitalGauge;
            }
        }
        public override void WindowResize()
        {
            base.WindowResize();
            // Leaves 20 pixels at the bottom for the caption strip.
            _digitalGauge.Bounds = new System.Drawing.Rectangle(0, 0, ctrlGauge.Width, ctrlGauge.Height - 20);
        }
        /// <summary>
        /// Order matters: CreateGaugeBase needs the control made by the base constructor, the
        /// caption setter consults the host, and any saved Property node is loaded after the
        /// 5-digit defaults are set.
        /// </summary>
        public override void CreateGauge(GaugeType gaugeType, Point ptLocal, Size szSize, XmlNode gaugeNode)
        {
            _gaugeType = gaugeType;
            CreateGaugeBase(ptLocal, szSize);
            _digitalGauge.DigitCount = 5;
            _digitalGauge.Text = "00,000";
            GaugeGauge.Gauges.Add(_digitalGauge);
            // A missing Name attribute makes this throw; a rejected name leaves the caption as it
            // was after the warning.
            GaugeCaption = gaugeNode.Attributes["Name"].Value;
            XmlNode gaugePropertyNode = gaugeNode.SelectSingleNode("Property");
            if (gaugePropertyNode != null)
            {
                _gaugeProperty.LoadPropertyXml(gaugePropertyNode);
            }
            _digitalGauge.Bounds = new System.Drawing.Rectangle(0, 0, szSize.Width, szSize.Height - 20);
        }

        /// <summary>
        /// Goes through the shared GaugeStyle; overload resolution picks the DigitGauge version
        /// from the static type of this.
        /// </summary>
        public bool ApplyStyle(string styleName)
        {
            return GaugeBase._gaugeStyle.ApplyStyle(this, _gaugeType, styleName);
        }
    }
    #endregion DigitalGauge
}
