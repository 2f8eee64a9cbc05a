/*
 * Exposes the linear gauge's style, tick counts, scale range and current value as described
 * properties, and moves them to and from a Property XML element. Every scale property reads or
 * writes Scales[0] of the gauge, so the gauge needs at least one scale before any of them is
 * touched. SetProperty and LoadPropertyXml both route through these same setters.
 */
using Common;
using System;
using System.Xml;
using System.ComponentModel;

namespace ControlMoudle
{
    /// <summary>
    /// 线型控件属性类: the same properties and XML as ArcGaugeProperty, on the linear gauge's first scale.
    /// </summary>
    internal class LineGaugeProperty : PropertyBase
    {
        private string _gaugeStyle;

        public LineGaugeProperty(GaugeBase ctrl)
            : base(ctrl)
        {
        }

        LineGauge Control
        {
            get { return _ctrl as LineGauge; }
        }

        [Description("表盘风格")]
        public string Style
        {
            get { return _gaugeStyle; }
            // Setting the style applies it to the gauge at once, including while XML is being
            // loaded.
            set { _gaugeStyle = value; Control.ApplyStyle(_gaugeStyle); }
        }

        [Description("主刻度分隔数")]
        [Category("Scale")]
        public int MajorTickCount
        {
            get { return Control.LinerrGauge.Scales[0].MajorTickCount; }
            set { Control.LinerrGauge.Scales[0].MajorTickCount = value; }
        }

        [Description("副刻度分隔数")]
        [Category("Scale")]
        public int MinorTickCount
        {
            get { return Control.LinerrGauge.Scales[0].MinorTickCount; }
            set { Control.LinerrGauge.Scales[0].MinorTickCount = value; }
        }

        [Description("最大刻度值")]
        [Category("Scale")]
        public float MaxValue
        {
            get { return Control.LinerrGauge.Scales[0].MaxValue; }
            set { Control.LinerrGauge.Scales[0].MaxValue = value; }
        }

        [Description("最小刻度值")]
        [Category("Scale")]
        public float MinValue
        {
            get { return Control.LinerrGauge.Scales[0].MinValue; }
            set { Control.LinerrGauge.Scales[0].MinValue = value; }
        }

        [Description("当前值")]
        [Category("Data")]
        public float Value
        {
            get { return Control.LinerrGauge.Scales[0].Value; }
            set { Control.LinerrGauge.Scales[0].Value = value; }
        }

        public override void SetValue(Object data)
        {
            // The incoming data must be a DataStructEx, else the cast throws; its data field
            // becomes the gauge value as a float.
            DataStructEx value = (DataStructEx)data;
            this.Value = (float)value.data;
        }

        public override bool SetProperty(string propertyName, object data)
        {
            bool bRet = base.SetProperty(propertyName, data);
            if (!bRet)
            {
                bRet = true;
                switch (propertyName)
                {
                    case "Style": Style = data.ToString(); break;
                    case "MaxValue": MaxValue = (float)Convert.ToDouble(data); break;
                    case "MinValue": MinValue = (float)Convert.ToDouble(data); break;
                    case "Value": Value = (float)Convert.ToDouble(data); break;
                    case "MajorTickCount": MajorTickCount = Convert.ToInt32(data); break;
                    case "MinorTickCount": MinorTickCount = Convert.ToInt32(data); break;
                    default: bRet = false; break;
                }
            }
            return bRet;
        }

        public override void LoadPropertyXml(XmlNode xmlProperty)
        {
            // Style is read first, so any scale values the style itself sets are then replaced by
            // those in the Scale child.
            XmlNode node = xmlProperty.SelectSingleNode("Style");
            if (node != null)
            {
                this.Style = node.Attributes["Value"].Value;
            }
            node = xmlProperty.SelectSingleNode("Scale");
            if (node != null)
            {
                int nScale = 0;
                // Each value is assigned only when GetValueInt or GetValueFloat reports success,
                // so a missing entry leaves the gauge's current setting.
                if (GetValueInt(node, "MajorTickCount", ref nScale)) this.MajorTickCount = nScale;
                if (GetValueInt(node, "MinorTickCount", ref nScale)) this.MinorTickCount = nScale;
                float fScale = 0;
                if (GetValueFloat(node, "MaxValue", ref fScale)) this.MaxValue = fScale;
                if (GetValueFloat(node, "MinValue", ref fScale)) this.MinValue = fScale;
            }
            int nValue = 0;
            // DefaultValue sets the gauge's value at load time and is read as an int.
            if (GetValueInt(xmlProperty, "DefaultValue", ref nValue))
            {
                this.Value = nValue;
            }
            node = xmlProperty.SelectSingleNode("SetData");
            if (node != null)
            {
                this.Data = node.Attributes["Value"].Value;
                // An empty SetData attribute is stored as "<None>".
                if (this.Data.Length == 0)
                {
                    this.Data = "<None>";
                }
            }
        }

        public override XmlNode GetPropertyXml(XmlDocument xmlDoc)
        {
            // The layout matches what LoadPropertyXml reads: Style, a Scale child with the four
            // scale values, DefaultValue and SetData.
            XmlNode xmlNode = xmlDoc.CreateElement("Property");
            this.SetValue(xmlDoc, xmlNode, "Style", this.Style);
            XmlNode nodeScale = xmlDoc.CreateElement("Scale");
            xmlNode.AppendChild(nodeScale);
            this.SetValue(xmlDoc, nodeScale, "MajorTickCount", this.MajorTickCount.ToString());
            this.SetValue(xmlDoc, nodeScale, "MinorTickCount", this.MinorTickCount.ToString());
            this.SetValue(xmlDoc, nodeScale, "MaxValue", this.MaxValue.ToString());
            this.SetValue(xmlDoc, nodeScale, "MinValue", this.MinValue.ToString());
            // The current value is saved under DefaultValue, so a reload starts the gauge at the
            // value it showed when saved.
            SetValue(xmlDoc, xmlNode, "DefaultValue", this.Value.ToString());
            SetValue(xmlDoc, xmlNode, "SetData", this.Data);
            return xmlNode;
        }
    }
}
