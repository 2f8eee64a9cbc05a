/*
 * Property-grid adapter for a digital gauge. It exposes the style, digit count, display mode, text
 * and data-source name of the DigitGauge held by the base class. Each property reads or writes the
 * wrapped gauge's DigitaGauge directly, except Style, which also re-applies the style. The same
 * values are reachable three ways: through the grid, by name through SetProperty, and from a saved
 * Property element through LoadPropertyXml. GetPropertyXml writes them back under the element
 * names LoadPropertyXml reads, so a save and load round-trips.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Win.Addins;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Core.Primitive;
using DevExpress.XtraGauges.Core.Primitive.Events;
using DevExpress.XtraGauges.Core.Drawing;
using Common;
using DevExpress.XtraGauges.Win.Gauges.Digital;

namespace ControlMoudle
{
    /// <summary>
    /// 此处设置属性也就是修改默认属性
    /// </summary>
    class DigitalGaugeProperty : PropertyBase
    {
        string _gaugeStyle;

        public DigitalGaugeProperty(GaugeBase ctrl)
            : base(ctrl)
        {
        }

        private DigitGauge Control
        {
            // If the gauge given to the constructor is not a DigitGauge, this is null, and every
            // property below throws NullReferenceException.
            get { return _ctrl as DigitGauge; }
        }

        [DescriptionAttribute("表盘风格")]
        public string Style
        {
            get { return _gaugeStyle; }
            set
            {
                _gaugeStyle = value;
                // The name is stored before it is applied, so the getter returns it even if
                // applying has no visible effect.
                Control.ApplyStyle(_gaugeStyle);
            }
        }

        [DescriptionAttribute("数值位数")]
        public int DigitCount
        {
            get { return Control.DigitaGauge.DigitCount; }
            set { Control.DigitaGauge.DigitCount = value; }
        }

        [DescriptionAttribute("显示模式")]
        public string DisplayMode
        {
            get { return Control.DigitaGauge.DisplayMode.ToString(); }
            set { Control.DigitaGauge.DisplayMode = NameToDigitalGaugeDisplayMode(value); }
        }

        [DescriptionAttribute("显示内容")]
        [Category("Data")]
        public string Text
        {
            get { return Control.DigitaGauge.Text; }
            set { Control.DigitaGauge.Text = value; }
        }

        private DigitalGaugeDisplayMode NameToDigitalGaugeDisplayMode(string modeName)
        {
            // Any name not matched below, including null, an empty string or "SevenSegment", maps
            // to SevenSegment. Matching is case-sensitive. The getter writes the enum member name,
            // so the names written by GetPropertyXml read back to the same mode.
            DigitalGaugeDisplayMode mode = DigitalGaugeDisplayMode.SevenSegment;
            switch (modeName)
            {
                case "FourteenSegment":
                    mode = DigitalGaugeDisplayMode.FourteenSegment;
                    break;
                case "Matrix5x8":
                    mode = DigitalGaugeDisplayMode.Matrix5x8;
                    break;
                case "Matrix8x14":
                    mode = DigitalGaugeDisplayMode.Matrix8x14;
                    break;
                default:
                    break;
            }
            return mode;
        }

        public override void SetValue(object data)
        {
            // The object must be a DataStructEx, or the cast throws InvalidCastException. Its
            // numeric data field is shown as text.
            DataStructEx apiData = (DataStructEx)data;
            Text = apiData.data.ToString();
        }

        #region 设置属性相关方法

        public override bool SetProperty(string propertyName, object data)
        {
            // Caption and Data are handled by the base class first. Only names it rejects reach
            // the switch, and unknown names return false. DigitCount goes through Convert.ToInt32,
            // so a value that cannot be converted throws.
            bool bRes = base.SetProperty(propertyName, data);
            if (bRes == false)
            {
                bRes = true;
                switch (propertyName)
                {
                    case "Style":
                        Style = data.ToString();
                        break;
                    case "DisplayMode":
                        DisplayMode = data.ToString();
                        break;
                    case "DigitCount":
                        DigitCount = Convert.ToInt32(data);
                        break;
                    case "Text":
                        Text = data.ToString();
                        break;
                    default:
                        bRes = false;
                        break;
                }
            }
            return bRes;
        }
        #endregion

        #region 属性的设置
        ////载入属性 
        public override void LoadPropertyXml(XmlNode xmlProperty)
        {
            XmlNode node = null;
            int intValue = 0;

            // Each element is optional and read from its Value attribute. An element present
            // without that attribute throws NullReferenceException, except DigitCount, whose
            // errors GetValueInt swallows.
            node = xmlProperty.SelectSingleNode("Style");
            if (node != null)
            {
                Style = node.Attributes["Value"].Value;
            }

            if (GetValueInt(xmlProperty, "DigitCount", ref intValue))
            {
                DigitCount = intValue;
            }

            node = xmlProperty.SelectSingleNode("DisplayMode"); 
            if (node != null)
            {
                DisplayMode = node.Attributes["Value"].Value;
            }

            node = xmlProperty.SelectSingleNode("Text");
            if (node != null)
            {
                Text = node.Attributes["Value"].Value;
            }

            node = xmlProperty.SelectSingleNode("SetData");
            if (node != null)
            {
                Data = node.Attributes["Value"].Value;
                // An empty SetData is stored as "<None>", the same marker PropertyBase uses for no
                // data source.
                if (Data.Length == 0)
                {
                    Data = "<None>";
                }
            }
        }

        //得到属性
        public override XmlNode GetPropertyXml(XmlDocument xmlDoc)
        {
            XmlNode node = null;
            node = xmlDoc.CreateElement("Property");
            if (node != null)
            {
                // Each value becomes a child element such as <DigitCount Value="6"/>, built by the
                // base-class SetValue helper.
                SetValue(xmlDoc, node, "Style", Style);
                SetValue(xmlDoc, node, "DigitCount", DigitCount.ToString());
                SetValue(xmlDoc, node, "DisplayMode", DisplayMode);
                SetValue(xmlDoc, node, "Text", Text);
                SetValue(xmlDoc, node, "SetData", Data);
            }
            return node;
        }
        #endregion
    }
}
