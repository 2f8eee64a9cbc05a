/*
 * Puts a DevExpress CircularGauge inside the shared gauge control. CreateGauge builds the base
 * control and adds the circular gauge to it, takes the caption from the node's Name attribute, and
 * loads an optional Property child. WindowResize keeps the gauge's bounds at the control's size
 * less a 20-pixel strip at the bottom. ApplyStyle passes this gauge and its stored type to the
 * shared style object.
 */
using System.Drawing;
using System.Xml;
using Common;
using DevExpress.XtraGauges.Win.Gauges.Circular;

namespace ControlMoudle
{
    /// <summary>
    /// Arc gauge (full, 3/4, half, quarter, wide): a CircularGauge whose sweep comes from the style
    /// of its gauge type.
    /// </summary>
    public class CirclGauge : GaugeGaugeBase
    {
        CircularGauge _circularGauge;
        public CirclGauge(ICtrlNeed form, float proportion)
            : base(form, proportion)
        {
            _circularGauge = new CircularGauge();
            _gaugeProperty = new ArcGaugeProperty(this);
        }
        public CircularGauge CirculGauge
        {
            get
            {
                return _circularGauge;
            }
        }
        public override void WindowResize()
        {
            base.WindowResize();
            _circularGauge.Bounds = new System.Drawing.Rectangle(0, 0, ctrlGauge.Width, ctrlGauge.Height - 20);
        }
        public override void CreateGauge(GaugeType gaugeType, Point ptLocal, Size szSize, XmlNode gaugeNode)
        {
            _gaugeType = gaugeType;
            CreateGaugeBase(ptLocal, szSize);
            GaugeGauge.Gauges.Add(_circularGauge);
            // A node without a Name attribute throws here, before the Property child is read.
            GaugeCaption = gaugeNode.Attributes["Name"].Value;
            XmlNode gaugePropertyNode = gaugeNode.SelectSingleNode("Property");
            if (gaugePropertyNode != null)
            {
                _gaugeProperty.LoadPropertyXml(gaugePropertyNode);
            }
            _circularGauge.Bounds = new System.Drawing.Rectangle(0, 0, szSize.Width, szSize.Height - 20);
        }

        public bool ApplyStyle(string styleName)
        {
            return GaugeBase._gaugeStyle.ApplyStyle(this, _gaugeType, styleName);
        }
    }
}
