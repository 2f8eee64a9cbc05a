/*
 * Puts a DevExpress LinearGauge inside the shared gauge control. Creation adds it to the base
 * control, names it from the node and loads an optional Property child. Resizing keeps it at the
 * control's size less a 20-pixel strip at the bottom.
 */
using System.Drawing;
using System.Xml;
using Common;
using DevExpress.XtraGauges.Win.Gauges.Linear;

namespace ControlMoudle
{
    /// <summary>
    /// Linear gauge, horizontal or vertical (GT_HORZLINE/GT_VERTLINE): the direction of its scale
    /// comes from the style of its gauge type.
    /// </summary>
    public class LineGauge : GaugeGaugeBase
    {
        LinearGauge _linearGauge;
        public LineGauge(ICtrlNeed form, float proportion)
            : base(form, proportion)
        {
            _linearGauge = new LinearGauge();
            _gaugeProperty = new LineGaugeProperty(this);
        }
        public LinearGauge LinerrGauge
        {
            get
            {
                return _linearGauge;
            }
        }
        public override void WindowResize()
        {
            base.WindowResize();
            _linearGauge.Bounds = new System.Drawing.Rectangle(0, 0, ctrlGauge.Width, ctrlGauge.Height - 20);
        }
        public override void CreateGauge(GaugeType gaugeType, Point ptLocal, Size szSize, XmlNode gaugeNode)
        {
            // The type is stored first because loading a Style from the XML calls ApplyStyle,
            // which passes _gaugeType to the style object.
            _gaugeType = gaugeType;
            CreateGaugeBase(ptLocal, szSize);
            GaugeGauge.Gauges.Add(_linearGauge);
            GaugeCaption = gaugeNode.Attributes["Name"].Value;
            XmlNode gaugePropertyNode = gaugeNode.SelectSingleNode("Property");
            if (gaugePropertyNode != null)
            {
                _gaugeProperty.LoadPropertyXml(gaugePropertyNode);
            }
            // Bounds are set from szSize here; later resizes take them from ctrlGauge in
            // WindowResize.
            _linearGauge.Bounds = new System.Drawing.Rectangle(0, 0, szSize.Width, szSize.Height - 20);
        }

        public bool ApplyStyle(string styleName)
        {
            return GaugeBase._gaugeStyle.ApplyStyle(this, _gaugeType, styleName);
        }
    }
}
